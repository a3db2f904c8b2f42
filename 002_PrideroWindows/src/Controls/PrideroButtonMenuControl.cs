/*
 * Draws a paged grid of menu buttons, each an icon over a caption, with a header strip along the
 * bottom edge and the bottom-right cell of each page kept for a next-page arrow. InitSizes sets
 * the grid geometry from the client size and item size, rebuilds the padded item list and the page
 * count, and runs again on every resize or item-size change. OnPaint, GetSelectedCoord and
 * GetSelectedIndex share that geometry, so hit testing matches what is drawn. OnMouseDown records
 * the cell under the pointer, and OnMouseUp acts only when the release lands on that same cell,
 * either clicking the item or turning the page.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
public class PrideroButtonMenuControl : PrideroMenuBaseControl
{
	#region member

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Gaps between cells: the width or height left over after whole cells, split evenly among the
	/// gaps before, between and after them.
	/// </summary>
	int hspacing;
	int vspacing;
	int cols = 0;
	int rows = 0;
	/// <summary>
	/// Offset of the icon inside a cell: centred horizontally, 2 pixels from the cell top.
	/// </summary>
	int imgX = 0;
	int imgY = 0;

	/// <summary>
	/// currentPage is zero-based; pageItems counts the items on one page, which is one fewer than
	/// the cells because of the arrow cell.
	/// </summary>
	int currentPage = 0;
	int pageItems = 0;
	private int imgWidth = 32;
	private int imgHeight = 32;

	private int nextButtonCol;
	private int nextButtonRow;
	/// <summary>
	/// Set to 0 when the grid is too small or there are no items; OnPaint then draws no cells.
	/// </summary>
	private int pagesNumber = 1;

	/// <summary>
	/// The items as set, page-break markers included, and the padded list made from them, so that
	/// a later resize pages the same items again.
	/// </summary>
	private PrideroMenuItem[] setItems;
	private PrideroMenuItem[] pagedItems;

	#endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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

	#region proprieties

	public int ItemHeight{
		get{ return itemHeight;}
		set {
			itemHeight = value;
			// A zero or negative width or height falls back to 32, so InitSizes never divides by
			// zero.
			if (itemHeight <=0)
				itemHeight = 32;
			this.InitSizes();
			this.Invalidate();
		}
	}
	public int ItemWidth{
		get{ return itemWidth;}
		set {
			itemWidth = value;
			if (itemWidth <=0)
				itemWidth = 32;
			this.InitSizes();
			this.Invalidate();
		}
	}
	#endregion
	
		
	public PrideroButtonMenuControl()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// The fields are set directly rather than through the properties, so InitSizes runs once
		// here with both sizes in place.
		itemWidth = 96;
		itemHeight = 80;
		InitSizes();
	}

	

	#region Component Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
    }
		
	#endregion

	protected override void OnResize(EventArgs e)
	{
		// The grid is recomputed before the base call, so Resize handlers raised by it see the new
		// layout.
		this.InitSizes();
		base.OnResize(e);
	}

	private void InitSizes()
	{
		// Example: width 300 and itemWidth 96 give 3 columns with 12 pixels left over, so hspacing
		// is 12 / 4 = 3.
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

		// True only when the grid has at least two cells (cols >= 1 and rows > 1, or cols > 1 and
		// rows >= 1), since one cell is kept for the arrow.
		if (!(((cols < 1) || (rows <= 1)) && ((cols <= 1) || (rows < 1))))
		{
			if (Root.Items.Length > 0)
			{
				// -1 bottone in meno per forzare il cambio di pagina
				pageItems = cols * rows - 1 ;
				// Builds the paged list: each "_" marker is replaced by blank items that fill the
				// rest of the current page, so the next real item starts a new page.
				List<PrideroMenuItem> items = new List<PrideroMenuItem>();
				int itemCount = 0;
				// Items returns a new array on each read, so the lists are compared item by item.
				if (pagedItems == null || !Enumerable.SequenceEqual(Items, pagedItems))
					setItems = Items;
				foreach (PrideroMenuItem item in setItems)
				{
					// Example with pageItems 5: A, B, "_", C becomes A, B, blank, blank, blank, C,
					// putting C first on page two; a marker met at the start of a page adds a
					// whole page of blanks.
					if (item.Id.Equals("_")) // frecce multiple
					{
						while (itemCount < pageItems) {
							items.Add(new PrideroMenuItem());
							itemCount++;
						}
					} else {
						items.Add(item);
						itemCount++;
						}
					// itemCount is the position within the current page, so it wraps to 0 each
					// time a page fills.
					if (itemCount >= pageItems)
						itemCount = 0;
				}
				// The padded list is written back and also kept in pagedItems, so the next call
				// can tell its own output apart from a newly set list.
				Items = pagedItems = items.ToArray();
				currentPage = 0;
				if (cols > 0 && rows > 0)
				{
					// Fewer items than cells fit on one page; otherwise the count is rounded up,
					// e.g. 12 items with pageItems 5 give 2 remainder 2, so 3 pages.
					if (Root.Items.Length < (cols * rows))
					{
						pagesNumber = 1;
					} else {
						pagesNumber = Root.Items.Length / pageItems ;
						if ((Root.Items.Length % pageItems) != 0)
							pagesNumber ++;
						}
				} else {
					pagesNumber = 0;
				}

			} else {
				currentPage = 0;
				pagesNumber = 0;
			}
		} else {
			currentPage = 0;
			pagesNumber = 0;
		}

	}

	protected override void OnPaint(PaintEventArgs e)
	{
		int x =0;
		int y =0;

		System.Drawing.Brush b = new SolidBrush(ForeColor);
		Pen selBorderPen = new Pen(ForeColor);
		Brush selectedtextBrush = new SolidBrush(selectedItemTextColor);
		Pen selectedBorderPen = new Pen(selectedItemBorderColor);
		Brush headerTextBrush = new SolidBrush(headerBackgroundColor);

		// The offscreen bitmap is reused until the client size changes, and the finished frame is
		// copied to the screen in one step.
		if (m_bmpOffscreen == null ||
         m_bmpOffscreen.Width != ClientSize.Width ||
         m_bmpOffscreen.Height != ClientSize.Height)
		{
			m_bmpOffscreen = new Bitmap(ClientSize.Width,ClientSize.Height);
		}

		// create graphics device to bitmap.
		Graphics gxOff = Graphics.FromImage(m_bmpOffscreen);

		StringFormat strFormat = new StringFormat();
		strFormat.Alignment = this.TextAlignment;

		if (backgroundImage != null)
		{
			// An image smaller than the client area in either dimension is stretched to fill it; a
			// larger one is drawn unscaled from its top-left corner, cropping the rest.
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
			// first clear all
			gxOff.Clear(BackColor);
		}

		// disegna la testa
		DrawHeader(gxOff, selectedtextBrush, selectedBorderPen, headerTextBrush);

		if (pagesNumber > 0)
		{
			// disegna un menu a più bottoni
			x = 0;
			y = vspacing;
			// Each page starts at pageItems times the page number, e.g. page 1 with pageItems 5
			// starts at index 5.
			int itemIndex = pageItems * currentPage;
			for (int r = 0 ; r < rows ; r++)
			{
				x = hspacing;
				for (int c = 0 ; c < cols ; c++, itemIndex++)
				{
					// disegna bottone
					Rectangle rectButton = new Rectangle(x,y,itemWidth,itemHeight);

					// disegna descrizione
					Rectangle rectText = new Rectangle(rectButton.X, rectButton.Y + imgHeight + 4, rectButton.Width, rectButton.Height - imgHeight - 4);

					if (itemIndex == SelectedIndex)
						DrawSelectionRect(gxOff, selectedBorderPen, rectButton);

					// The bottom-right cell never shows an item, and cells past the end of
					// Root.Items stay empty.
					if (!(((c == cols - 1) && (r == rows - 1)))
						&&
						(itemIndex < Root.Items.Length))
					{
						// disegna la icona' del menu
						PrideroMenuItem item = Root.Items[itemIndex];
						Image img = null;
						if ((itemIndex == SelectedIndex) && (item.ImageSelected != null))
							img = item.ImageSelected;
						else
							img = item.Image;
						int currImgWidth = 0;
						if (img != null)
						{
							currImgWidth = img.Width;
							ImageAttributes attribute = new ImageAttributes();
							// The colour that BackgroundImageColor returns for the image is made
							// transparent as a colour key.
							attribute.SetColorKey(base.BackgroundImageColor(img), base.BackgroundImageColor(img));
							gxOff.DrawImage(img, new Rectangle(x + imgX, y + imgY, currImgWidth, imgHeight), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attribute);
						}
						if (itemIndex == SelectedIndex)
							gxOff.DrawString(item.Description, this.Font, selectedtextBrush, rectText, strFormat);
						else
							gxOff.DrawString(item.Description, this.Font, b, rectText, strFormat);
					} else {
						// The arrow and "..." are drawn only when there is more than one page; on
						// a single page the cell stays blank.
						if (pagesNumber != 1 && c == cols - 1 && r == rows - 1)
						{
							// disegna "freccia next"
							// draw arrow next (triangle in the menu)
							gxOff.FillPolygon(selectedtextBrush, new Point[] { 
										  new Point(x+(itemWidth - 24) / 2, y + imgY*2),
										  new Point(x + (itemWidth - 24) / 2 + 24, y + imgY*2 + 12),
										  new Point(x + (itemWidth - 24) / 2, y + imgY*2 + 24)
									  });
							gxOff.DrawString("...", this.Font, b, rectText, strFormat);
						}
					}
					x += itemWidth + hspacing;
				}
				y += itemHeight + vspacing;
			}
		}

		// disegna un riquadro attorno al menu'
		if (borderColor != Color.Empty)
		{
			gxOff.DrawRectangle(new Pen(this.BorderColor),0,0,Width-1,Height-1);
		}

		// copy the offscreen buffer to the screen
		e.Graphics.DrawImage(m_bmpOffscreen,0, 0);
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
				p.Color = System.Drawing.Color.FromArgb(((Math.Max(((col.R - (i * 4))), 0)) % 256),
																			((Math.Max(((col.G - (i * 4))), 0)) % 256),((Math.Max(((col.B - (i * 4))), 0)) % 256)
																			);
				gxOff.DrawLine(p,r.Left,(r.Top+i) ,r.Right,(r.Top+i));
			}
		}
		gxOff.DrawRectangle(selBorderPen, r);
		return r;
	}

	protected override void DrawHeader(Graphics gxOff, Brush selectedtextBrush, Pen selBorderPen, Brush headerBrush)
	{
		// The header strip sits at the bottom of the client area, HeaderHeight pixels tall, which
		// is why InitSizes subtracts it from the grid height.
		Rectangle r = new Rectangle(0, this.ClientRectangle.Height - HeaderHeight, this.ClientRectangle.Width - 1, HeaderHeight);

		gxOff.FillRectangle(headerBrush, r);
		gxOff.DrawRectangle(selBorderPen, r);

		r.Inflate(-4, -1);
		Font f = new Font(Font.Name, 9, Font.Style);
		gxOff.DrawString(root.Description, f, selectedtextBrush, r);

		if (pagesNumber > 0)
		{
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Far;
			// Right-aligned "page/total" indicator, one-based, e.g. "2/3".
			gxOff.DrawString((currentPage + 1) + "/" + pagesNumber, f, selectedtextBrush, r, strFormat);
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

		// Walks the cells with the same spacing as OnPaint and stops at the first one that
		// contains the point; gaps and space outside the grid give (-1, -1).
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
		// The arrow cell maps to -1; otherwise, e.g. with 3 columns and pageItems 5, cell (1, 1)
		// on page 1 is 5 + 3 + 1 = 9.
		if (col == cols - 1 && row == rows - 1)
			return -1;
		return currentPage * pageItems + row * cols + col;
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		if (!Focused && HandleFocus)
		{
			Focus();
		}
		Point p = GetSelectedCoord(e.X, e.Y);
		if (p.X >= 0 && p.Y >= 0)
		{
			int idx = GetSelectedIndex(p.X, p.Y);
			// Empty cells and the arrow cell both record -1, and SelectedIndex is left unchanged
			// for them.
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
		Point p = GetSelectedCoord(e.X, e.Y);
		if (p.X >= 0 && p.Y >= 0)
		{
			int idx = GetSelectedIndex(p.X, p.Y);
			// Acting only when the press and release index match means a drag from one cell to
			// another does nothing; -1 on both ends is a click on the arrow.
			if (idx == lastItemSelected)
			{
				if (idx >= 0)
				{
					ClickSelectedItem();
				}
				else
				{
					// cliccato la freccina, scorri di una pagina
					if (pagesNumber > 0)
						currentPage = (currentPage + 1) % pagesNumber;
				}
			}
			Refresh();
		}
		base.OnMouseUp(e);
	}

	protected override void ScrollToSelection()
	{
		// Moves to the page that holds the selection, e.g. selectedIndex 7 with pageItems 5 is
		// page 1.
		if (pageItems > 0)
			currentPage = selectedIndex / pageItems;
	}
}
}
