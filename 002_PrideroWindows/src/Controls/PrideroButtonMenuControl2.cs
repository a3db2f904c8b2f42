/*
 * Draws a paged grid of menu buttons, each an icon over a caption, with a header strip along the
 * bottom edge, where every cell of a page holds an item. Paging runs through ScrollPageUp and
 * ScrollPageDown, and UpdateButtons enables UpButton and DownButton to match the current page.
 * InitSizes computes the grid and page count from the client size, the item size and Root.Items,
 * and runs again on resize, on a new Root and on any size property change, each time returning to
 * the first page. OnPaint and GetSelectedCoord walk the same cell geometry, and a press and left
 * release on the same cell clicks that item.
 */
namespace Pridero.Windows.Controls
{
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;


public class PrideroButtonMenuControl2 : PrideroMenuBaseControl
{		
	private int imgWidth = 32;
	private int imgHeight = 32;

	/// <summary>
	/// Valid only while OnPaint runs; it is disposed and cleared at the end of each paint.
	/// </summary>
	private Graphics gxOff;
	private int hspacing ;
	private int vspacing ;
	private int cols ;
	private int rows ;
	private int imgX ;
	private int imgY;
	private int pagesNumber = 1;
	/// <summary>
	/// Starts at 4 and is replaced by cols * rows once InitSizes finds a usable grid with items.
	/// </summary>
	private int pageItems = 4;
	private int currentPage;

	private System.ComponentModel.IContainer components;

	public int ItemHeight{
		get{ return itemHeight;}
		set {
			// The given value is multiplied by scaleY before use; a result of zero or less falls
			// back to 32, so InitSizes never divides by zero.
			itemHeight = value * scaleY;
			if (itemHeight <=0)
				itemHeight = 32;
			this.InitSizes();
			this.Invalidate();
		}
	}
	public int ItemWidth{
		get{ return itemWidth;}
		set {
			itemWidth = value * scaleX;
			if (itemWidth <=0)
				itemWidth = 32;
			this.InitSizes();
			this.Invalidate();
		}
	}

	public int ImageWidth{
		get{ return imgWidth;}
		set{
			imgWidth = value * scaleX;
			this.InitSizes();
			this.Invalidate();
		}
	}

	public int ImageHeight{
		get{ return imgHeight; }
		set{
			imgHeight = value * scaleX;
			this.InitSizes();
			this.Invalidate();
		}
	}

	/// <summary>
	/// A new Root changes the item count, so the grid and page count are recomputed.
	/// </summary>
	public override PrideroMenuItem Root
	{
		get { return base.Root; }
		set
		{
			base.Root = value;
			this.InitSizes();
		}
	}
	
		
	public PrideroButtonMenuControl2()
	{
		// this call is required by the Windows.Forms Designer.
		InitializeComponent();

		// Set through the properties, so the defaults are scaled like any other value.
		ItemWidth = 96;
		ItemHeight = 80;
		InitSizes();
	}
		

	protected override void OnResize(EventArgs e)
	{
		this.InitSizes();
		base.OnResize(e);
	}
	private void InitSizes()
	{
		cols = (ClientSize.Width) / itemWidth;
		if (cols >= 1)
		{
			hspacing = ((ClientSize.Width) % itemWidth) / (cols + 1);
		} else {
			hspacing = 0;
		}
		rows = (ClientSize.Height - HeaderHeight) / itemHeight;
		if (rows >= 1)
		{
			vspacing = ((ClientSize.Height - HeaderHeight) % itemHeight) / (rows + 1);
		} else {
			vspacing = 0;
		} 

		imgX = (itemWidth - imgWidth) / 2;
		imgY = 2;

		// A usable grid has at least two cells; with fewer, or with no items, pagesNumber is 0 and
		// OnPaint draws no cells.
		if (!((cols >= 1 && rows > 1) || (cols > 1 && rows >= 1)))
		{
			pagesNumber = 0;
		}
		else
		{
			if (Root.Items.Length <= 0)
			{
				pagesNumber = 0;
			}
			else
			{
				// Every cell holds an item here, e.g. 3 columns by 2 rows give 6 per page, so 13
				// items make 2 remainder 1, which is 3 pages.
				pageItems = cols * rows;
				if (cols <= 0 || rows <= 0)
				{
					pagesNumber = 0;
				}
				else if (Root.Items.Length < (cols * rows))
				{
					pagesNumber = 1;
				}
				else
				{
					pagesNumber = Root.Items.Length / pageItems;
					if (Root.Items.Length % pageItems != 0)
					{
						++pagesNumber;
					}
				}
			}
		}
		// Each recomputation returns to page 0 and refreshes the scroll buttons.
		this.UpdateCurrentPage(0);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		int x =0;
		int y =0;

		Brush b = new SolidBrush(ForeColor);
		Pen selBorderPen = new Pen(ForeColor);
		Brush selectedtextBrush = new SolidBrush(selectedItemTextColor);
		Pen selectedBorderPen = new Pen(selectedItemBorderColor);
		Brush headerTextBrush = new SolidBrush(headerBackgroundColor);
		Pen headerBorderPen = new Pen(headerBorderColor);

		if (m_bmpOffscreen == null ||
         m_bmpOffscreen.Width != ClientSize.Width ||
         m_bmpOffscreen.Height != ClientSize.Height)
		 {
			// The old bitmap is disposed before a new one of the current client size replaces it.
			if (m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
			m_bmpOffscreen = new Bitmap(ClientSize.Width,ClientSize.Height);
		 }
		 // create graphics device to bitmap.
		 gxOff = Graphics.FromImage(m_bmpOffscreen);


		StringFormat strFormat = new StringFormat();
		strFormat.Alignment = this.TextAlignment;

		if (backgroundImage != null)
		{
			if (backgroundImage.Width < this.ClientRectangle.Width
				||
				backgroundImage.Height < this.ClientRectangle.Height
				)
				gxOff.DrawImage(backgroundImage,this.ClientRectangle,new Rectangle(0,0,backgroundImage.Width,backgroundImage.Height), GraphicsUnit.Pixel);
			else
				gxOff.DrawImage(backgroundImage, 0,0, this.ClientRectangle,GraphicsUnit.Pixel);
		}
		else
		{
			gxOff.Clear(BackColor);
		}

		// disegna la testa

		DrawHeader(gxOff, selectedtextBrush, headerBorderPen, headerTextBrush);


		if (pagesNumber > 0)
		{
			// disegna un menu a più bottoni
			x = 0;
			y = vspacing;
			int itemIndex = pageItems * currentPage;
			for (int r = 0; r < rows; r++)
			{
				x = hspacing;
				for (int c = 0; c < cols; c++)
				{
					// disegna bottone
					Rectangle rectButton = new Rectangle(x, y, itemWidth, itemHeight);
					// Once past the last item, the column loop stops; later rows also stop on
					// their first cell because itemIndex only grows.
					if (itemIndex > root.Items.Length - 1)
						break;

					// disegna descrizione
					Rectangle rectText = new Rectangle(rectButton.X, rectButton.Y + imgHeight + 4, rectButton.Width, rectButton.Height - imgHeight - 4);

					if (itemIndex == SelectedIndex)
						DrawSelectionRect(gxOff, selectedBorderPen, rectButton);

					// disegna la icona' del menu
					PrideroMenuItem item = Root.Items[itemIndex];
					Image img = null;
					if ((itemIndex == SelectedIndex) && (item.ImageSelected != null))
						img = item.ImageSelected;
					else
						img = item.Image;

					if (img != null)
					{
						ImageAttributes attribute = new ImageAttributes();
						attribute.SetColorKey(base.BackgroundImageColor(img), base.BackgroundImageColor(img));
						// The icon is scaled into the imgWidth by imgHeight box, whatever the
						// image's own size.
						gxOff.DrawImage(img, new Rectangle(x + imgX, y + imgY, imgWidth, imgHeight), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attribute);
					}

					if (itemIndex == SelectedIndex)
						gxOff.DrawString(item.Description, this.Font, selectedtextBrush, rectText, strFormat);
					else
						gxOff.DrawString(item.Description, this.Font, b, rectText, strFormat);

					x += itemWidth + hspacing;
					itemIndex++;
				}
				y += itemHeight + vspacing;
			}
		}

		// disegna un riquadro attorno al menu'
		if (borderColor != Color.Empty)
		{
			gxOff.DrawRectangle(new Pen(this.BorderColor), 0, 0, Width - 1, Height - 1);
		}

		// copy the offscreen buffer to the screen
		e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);

		// The offscreen Graphics is disposed after each paint; the bitmap itself is kept for the
		// next one.
		gxOff.Dispose();
		gxOff = null;
	}

	private Rectangle DrawSelectionRect(Graphics gxOff, Pen selBorderPen, Rectangle r)
	{
		if (this.selectedItemColor != Color.Empty)
		{
			Color col;
			if (this.Focused || !HandleFocus || !ChangeColorOnFocus)
			{
				col = SelectedItemColor;
			}
			else
			{
				col = Color.LightGray;
			}
			Pen p = new Pen(col);

			for (int i = 0 ; i < r.Height ; ++i)
			{
				p.Color = System.Drawing.Color.FromArgb(((Math.Max(((col.R - (i * 4))),0)) % 256),
					((Math.Max(((col.G - (i * 4))),0)) % 256),((Math.Max(((col.B - (i * 4))),0)) % 256));
				gxOff.DrawLine(p,r.Left,(r.Top+i) ,r.Right,(r.Top+i));
			}
		}
		gxOff.DrawRectangle(selBorderPen,r);
		return r;
	}

	protected override void DrawHeader(Graphics gxOff, Brush selectedtextBrush, Pen selBorderPen, Brush headerBrush)
	{
		// Header strip at the bottom of the client area, HeaderHeight pixels tall, with the root
		// description on the left and "page/total" on the right.
		Rectangle r = new Rectangle(0,this.ClientRectangle.Height - HeaderHeight,this.ClientRectangle.Width-1, HeaderHeight);

		gxOff.FillRectangle(headerBrush,r);
		gxOff.DrawRectangle(selBorderPen, r);

		r.Inflate(-4,-1);
		Font f = new Font(Font.Name,9,Font.Style);
		gxOff.DrawString(root.Description,f,selectedtextBrush,r);

		if (pagesNumber > 0)
		{
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Far;
			gxOff.DrawString((currentPage + 1) + "/" + pagesNumber,f,selectedtextBrush,r, strFormat);
		}
		f.Dispose();
	}

	protected Point GetSelectedCoord(int xCoord, int yCoord)
	{
		int x = 0;
		int y = vspacing;

		bool flag = false;
		int r, c;
		r = c = 0;

		for (r = 0; r < rows; r++)
		{
			x = hspacing;
			for (c = 0; c < cols; c++)
			{
				Rectangle rect = new Rectangle(x,y,itemWidth,itemHeight);
				if (rect.Contains(xCoord,yCoord))
				{
					flag = true;
					break ;
				}
				x += itemWidth + hspacing;
			}
			if (flag)
				break;
			y += itemHeight + vspacing;
		}

		if (flag)
		{
			return new Point(c, r);
		}
		else
			return new Point(-1,-1);
	}
	protected int GetSelectedIndex(int col, int row)
	{
		// No cell is reserved, so with 3 columns and 6 per page, cell (2, 1) on page 1 is 6 + 3 +
		// 2 = 11.
		return currentPage * pageItems + row * cols + col;
	}
	protected override void OnMouseDown(MouseEventArgs e)
	{
		if (!this.Focused && HandleFocus)
		{
			this.Focus();
		}
		Point p = GetSelectedCoord(e.X, e.Y);

		if (p.X >= 0 && p.Y >= 0)
		{
			int idx = GetSelectedIndex(p.X, p.Y);
			// A cell past the last item records -1 and leaves SelectedIndex unchanged.
			if (idx >= Root.Items.Length)
				idx = -1;
			lastItemSelected = idx;
			if (idx >= 0)
				SelectedIndex = idx;
			Refresh();
		}
		base.OnMouseDown(e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		// Only a left-button release can click an item.
		if (e.Button != MouseButtons.Left)
		{
			return ;
		}
		Point p = GetSelectedCoord(e.X, e.Y);

		if (p.X >= 0 && p.Y >= 0)
		{
			int idx = GetSelectedIndex(p.X, p.Y);
			// The item is clicked only when the release lands on the cell pressed in OnMouseDown.
			if (idx == lastItemSelected)
			{
				if (idx >= 0)
				{
					ClickSelectedItem();
				}
				else
				{
					UpdateCurrentPage((currentPage + 1) % pagesNumber);
				}
			}
			Refresh();
		}
		base.OnMouseUp(e);
	}

	private void UpdateCurrentPage(int newPage)
	{
		this.currentPage = newPage;
		this.UpdateButtons();
	}
	protected override void ScrollToSelection()
	{
		if (pageItems > 0)
			UpdateCurrentPage(selectedIndex / pageItems);
	}

	protected override void UpdateButtons()
	{
		bool isUpEnabled = currentPage > 0;
		// Example: with 3 pages, page 0 disables Up, and page 2 enables Up and disables Down.
		bool isDnEnabled = currentPage < (pagesNumber - 1);
		if (UpButton != null) UpButton.Enabled = isUpEnabled;
		if (DownButton != null) DownButton.Enabled = isDnEnabled;
	}

	/// <summary>
	/// Moves one page back and repaints; it does nothing on the first page.
	/// </summary>
	public void ScrollPageUp()
	{
		if (currentPage > 0)
		{
			UpdateCurrentPage(currentPage - 1);
			Refresh();
		}
	}
	/// <summary>
	/// Moves one page forward and repaints; it does nothing on the last page.
	/// </summary>
	public void ScrollPageDown()
	{
		if (currentPage < (pagesNumber - 1))
		{
			UpdateCurrentPage(currentPage +1);
			Refresh();
		}
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
    }
}
}
