/*
 * Draws a vertical, scrollable menu of root.Items into a reused offscreen bitmap and copies it to
 * the screen in one step; rows whose Id starts with "_" are drawn as separators instead of
 * selectable items. Mouse down selects the row under the pointer and records it in
 * lastItemSelected, and mouse up on that same row raises either the icon click or the item click.
 * Key up and the mouse wheel move the selection through ScrollUp and ScrollDown, which shift
 * firstVisibleItem so the selection stays on screen. OnResize zeroes itemHeight, and the next
 * OnPaint measures the row height again and recomputes visibleItems from it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Pridero.Windows.Controls
{
    public partial class PrideroMenuControl : PrideroMenuBaseControl
    {

        public PrideroMenuControl()
        {

            InitializeComponent();

            this.NavigateAfterClick = false;

        }

        /// <summary>
        /// Default fill for the band drawn under separator rows.
        /// </summary>
        private Color separatorBackColor = Color.FromArgb(214, 214, 214);


        /// <summary>
        /// Read by OnPaint to choose how the selected row is outlined; the property setter
        /// invalidates so a change repaints at once.
        /// </summary>
        private SelectionShapeTypeEnum selectionShapeType;
        public SelectionShapeTypeEnum SelectionShapeType
        {
            get { return selectionShapeType; }
            set { selectionShapeType = value; Invalidate(); }
        }

        /// <summary>
        /// Unlike SelectionShapeType, setting this does not invalidate, so it shows on the next
        /// repaint.
        /// </summary>
        public Color SeparatorBackColor
        {
            get { return this.separatorBackColor; }
            set { this.separatorBackColor = value; }
        }

        /// <summary>
        /// Number of whole rows that fit below the header; it stays 0 until OnPaint has measured
        /// itemHeight.
        /// </summary>
        private int visibleItems = 0;
        private int lastY = -1;


        protected override void OnPaint(PaintEventArgs e)
        {
            if (root == null)
                return;
        
            Brush textBrush = new SolidBrush(this.ForeColor);
            Pen borderPen = new Pen(this.ForeColor);

            
            Brush selTextBrush = new SolidBrush(selectedItemTextColor);

            Pen selBorderPen = new Pen(selectedItemBorderColor);


            Brush headerBrush = new SolidBrush(headerBackgroundColor);
            Pen headerBorderPen = new Pen(headerBorderColor);

            // The offscreen bitmap is kept between paints and rebuilt only when the client size
            // differs from it.
            if (m_bmpOffscreen == null
                || (m_bmpOffscreen.Width != ClientSize.Width
                || m_bmpOffscreen.Height != ClientSize.Height))
            {
                m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
            }

            Graphics gxOff = Graphics.FromImage(m_bmpOffscreen);

            // Item text is aligned with TextAlignment, while separator captions use their own
            // near-aligned format.
            StringFormat textFormatCenter = new StringFormat();
            textFormatCenter.Alignment = this.TextAlignment;

            float desiredRowheight = 2f;
            // Row height is twice the height of a measured "A", e.g. a 15 px glyph gives 30 px
            // rows; with a 300 px client and a 40 px header that yields (300 - 40) / 30 = 8
            // visible rows.
            if (itemHeight == 0)
            {
                itemHeight = (int)((float)gxOff.MeasureString("A", Font).Height * desiredRowheight);
               
                int headerHeight = ShowHeader ? HeaderHeight : 0;
                if (itemHeight != 0)
                    visibleItems = (ClientRectangle.Height - headerHeight) / itemHeight;
            }

            // A background image smaller than the client in either dimension is stretched to fill
            // it; otherwise its top-left client-sized part is drawn unscaled.
            if (backgroundImage != null)
            {
                if (backgroundImage.Width < ClientRectangle.Width || backgroundImage.Height < ClientRectangle.Height)
                {
                    gxOff.DrawImage(backgroundImage, this.ClientRectangle,
                        new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    gxOff.DrawImage(backgroundImage, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel);
                }
            }
            else
                gxOff.Clear(BackColor);

            if (ShowHeader)
            {
                DrawHeader(gxOff, selTextBrush, headerBorderPen, headerBrush);
            }
            
            // Only rows from firstVisibleItem up to visibleItems of them are drawn, stopping early
            // at the end of the item list.
            for (int i = firstVisibleItem; i < root.Items.Length && i < firstVisibleItem + visibleItems; i++)
            {
                PrideroMenuItem item = root.Items[i];

                Rectangle r = getItemBounds(i);


                // The selected row shows ImageSelected when it has one; every other case falls
                // back to Image.
                Image imgForItem = null;
                if (i == selectedIndex && item.ImageSelected != null)
                {
                    imgForItem = item.ImageSelected;
                }
                else
                {
                    imgForItem = item.Image;

                }
                int imageWidth = 0;
                // Separator rows get no selection shape and no icon, so a separator is never drawn
                // as selected.
                if (!item.Id.StartsWith("_"))
                {
                    if (i == selectedIndex)
                    {
                        // Arrow and TripleArrow fill the rectangle first and then add one or three
                        // chevrons; a value not listed here draws no shape.
                        switch (selectionShapeType)
                        {

                            case SelectionShapeTypeEnum.Rect:
                                r = DrawSelectionRect(gxOff, selBorderPen, r);
                                break;
                            case SelectionShapeTypeEnum.RoundRect:
                                r = DrawRoundSelectionRect(gxOff, selBorderPen, r);
                                break;
                            case SelectionShapeTypeEnum.Arrow:
                                r = DrawSelectionRect(gxOff, selBorderPen, r);
                                DrawSelectionArrows(gxOff, selTextBrush, r, 1);
                                break;
                            case SelectionShapeTypeEnum.TripleArrow:
                                r = DrawSelectionRect(gxOff, selBorderPen, r);
                                DrawSelectionArrows(gxOff, selTextBrush, r, 3);
                                break;

                        }
                        // A selected item with children gets a filled triangle at the right edge,
                        // 8 * scaleX wide and inset 5 * scaleY from top and bottom.
                        if (this.SelectedItem.Items.Length > 0)
                            gxOff.FillPolygon(selTextBrush, new Point[]{
                                new Point(r.Right - 10* scaleX,r.Top+ 5 * scaleY),
                                new Point(r.Right - 2* scaleX,r.Top+ r.Height / 2),
                                new Point(r.Right - 10* scaleX, r.Bottom - 5 * scaleY)
                            });
                    }
                    if (imgForItem != null)
                    {
                        imageWidth = imgForItem.Width;
                        ImageAttributes ia = new ImageAttributes();
                        // Pixels of the colour returned by BackgroundImageColor are made
                        // transparent when the icon is drawn.
                        ia.SetColorKey(BackgroundImageColor(imgForItem), BackgroundImageColor(imgForItem));
                        // The icon sits 12 px from the row's left edge and is centred vertically;
                        // OnMouseUp rebuilds this same rectangle to detect icon clicks.
                        gxOff.DrawImage(imgForItem,
                            new Rectangle(
                                r.Left + (10) + 2,
                                r.Top + 1 + (itemHeight - imgForItem.Height) / 2,
                                imgForItem.Width,
                                imgForItem.Height
                                     ),
                            0,0, imgForItem.Width,imgForItem.Height,GraphicsUnit.Pixel, ia );
                    }
                }

                if (!item.Id.StartsWith("_"))
                {
                    // Text is inset 15 px plus half the icon width on each side and a quarter row
                    // height vertically, then shifted right by half the icon width; with a 16 px
                    // icon and 30 px rows the left edge moves in 31 px, the right 15 px, top and
                    // bottom 7 px.
                    r.Inflate(-15 - imageWidth / 2, -(int)((float)itemHeight * (desiredRowheight / 8f)));
                    r.Offset(imageWidth / 2, 0);

                    if (i == selectedIndex)
                    {
                        gxOff.DrawString(item.Description,
                           this.Font, selTextBrush, r, textFormatCenter);
                    }
                    else
                    {
                        gxOff.DrawString(item.Description,
                            Font, textBrush, r, textFormatCenter);
                    }
                }
                else if (item.Description.Length > 0)
                {
                    // The separator band is 20 * scaleY tall and sits on the bottom of its row.
                    Rectangle rSep = new Rectangle(r.X, r.Bottom - (20 * scaleY), r.Width, 20 * scaleY);

                    gxOff.FillRectangle(new SolidBrush(SeparatorBackColor), rSep);
                    // White top and left edges with grey right and bottom edges give the band a
                    // raised look.
                    Pen p1 = new Pen(Color.White);
                    gxOff.DrawLine(p1, rSep.Left, rSep.Top, rSep.Right, rSep.Top);
                    gxOff.DrawLine(p1, rSep.Left, rSep.Top, rSep.Left, rSep.Bottom);
                    p1 = new Pen(Color.FromArgb(134, 134, 134));
                    gxOff.DrawLine(p1, rSep.Right, rSep.Top, rSep.Right, rSep.Bottom);
                    gxOff.DrawLine(p1, rSep.Left, rSep.Bottom, rSep.Right, rSep.Bottom);

                    StringFormat textFormat = new StringFormat();
                    textFormat.Alignment = StringAlignment.Near;
                    string strDesc = " " + item.Description;
                    // Captions use the control font one point larger and bold.
                    Font boldFont = new Font(this.Font.Name, this.Font.Size + 1,
                        this.Font.Style | FontStyle.Bold);
                    SizeF szDesc = gxOff.MeasureString(strDesc, boldFont);

                    // The band is shrunk to the caption size plus 10 * scaleX on each side, then
                    // moved to x = 5; e.g. a 230 px band and 90 px caption give a 110 px box
                    // starting at 5.
                    rSep.Inflate((int)(-(((float)rSep.Width - szDesc.Width) / 2)) + (10 * scaleX),
                        (int)(-(((float)rSep.Height - szDesc.Height) / 2))
                        );
                    rSep.X = 5;

                    // The caption is painted in the control's BackColor on top of the band colour.
                    gxOff.DrawString(strDesc, boldFont, new SolidBrush(BackColor), rSep, textFormat);
                }
            }
            // The outer border is drawn only when borderColor is set to a non-empty colour.
            if (borderColor != System.Drawing.Color.Empty)
                gxOff.DrawRectangle(new Pen(BorderColor), 0, 0, Width - 1, Height - 1);

            // Everything is composed offscreen first, so the screen receives one finished image.
            e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
            base.OnPaint(e);
        }

  
        private Rectangle DrawRoundSelectionRect(Graphics gxOff, Pen selBorderPen, Rectangle r)
        {
            if (this.selectedItemColor != Color.Empty)
            {
                Color c = new Color();
                // The selected colour is used while focused or when focus handling or focus colour
                // change is off; otherwise the selection turns light grey.
                if (this.Focused || !handleFocus || !changeColorOnFocus)
                    c = this.SelectedItemColor;
                else
                    c = Color.LightGray;

                Pen p = new Pen(c);
                // A circle with the row height as diameter forms the rounded right end of the
                // highlight.
                gxOff.FillEllipse(new SolidBrush(c), new Rectangle(r.Right - r.Height, r.Top, r.Height, r.Height));
                gxOff.DrawEllipse(selBorderPen, new Rectangle(r.Right - r.Height, r.Top, r.Height, r.Height));

                // Vertical lines run leftward from the circle's centre, each one level darker per
                // channel, floored at 0; e.g. colour (200,200,200) at column 50 becomes
                // (150,150,150).
                int lenMark = r.Width - (r.Height / 2);
                for (int i = 0; i < lenMark; i++)
                {
                    p.Color = Color.FromArgb((int)Math.Max((int)c.R - i, 0) % 256,
                        (int)Math.Max((int)(c.G - i), 0) % 256, (int)Math.Max((int)(c.B - i), 0) % 256);
                    gxOff.DrawLine(p, r.Right - (r.Height / 2) - i, r.Top, r.Right - (r.Height / 2) - i, r.Bottom);
                }



            }
            gxOff.DrawRectangle(selBorderPen, r);
            return r;
        }


        /// <summary>
        /// Fills the selected row and always draws its border with selBorderPen, even when
        /// selectedItemColor is empty.
        /// </summary>
        private Rectangle DrawSelectionRect(Graphics gxOff, Pen selBorderPen, Rectangle r)
        {
            if (this.selectedItemColor != Color.Empty)
            {
                Color c = new Color();
                if (this.Focused || !handleFocus || !changeColorOnFocus)
                    c = this.SelectedItemColor;
                else
                    c = Color.LightGray;

                Pen p = new Pen(c);
                if (this.SelectedItemFadeFill)
                {
                    // Glass mode builds the highlight from three images with fuchsia made
                    // transparent: left and right caps stretched to row height, and the left half
                    // of the centre image stretched across the middle.
                    if (GlassEffect)
                    {
                        ImageAttributes ia = new ImageAttributes();
                        ia.SetColorKey(Color.Fuchsia, Color.Fuchsia);

                        Image imgRight = CustomStyle.BUTTON_IMG_RIGHT;
                        Image imgCenter = CustomStyle.BUTTON_IMG_CENTER;
                        Image imgLeft = CustomStyle.BUTTON_IMG_LEFT;
                        
                        gxOff.DrawImage(imgLeft, new Rectangle(r.Left,r.Top, imgLeft.Width, r.Height),
                            0, 0, imgLeft.Width, imgLeft.Height, GraphicsUnit.Pixel, ia);
                        gxOff.DrawImage(imgRight, new Rectangle(r.Right - imgRight.Width, r.Top, imgRight.Width, r.Height),
                            0, 0, imgRight.Width, imgRight.Height, GraphicsUnit.Pixel, ia);
                        // The middle part begins after the left cap and is as wide as the row
                        // minus twice the left cap width.
                        gxOff.DrawImage(imgCenter, new Rectangle(r.Left + imgLeft.Width, r.Top, r.Width - imgLeft.Width * 2, r.Height),
                            0, 0, imgCenter.Width/2, imgCenter.Height, GraphicsUnit.Pixel, ia);
                    }
                    else
                    {
                        // Each pixel row is 4 levels darker per channel than the one above,
                        // floored at 0; e.g. (180,200,220) at row 10 becomes (140,160,180).
                        for (int i = 0; i < r.Height; i++)
                        {
                            p.Color =
                                Color.FromArgb( ((int)Math.Max((int)c.R - (i * 4), 0)) % 256, 
                                (int)Math.Max((int)(c.G - (i * 4)), 0) %256 , 
                                (int)Math.Max((int)(c.B - (i * 4)), 0) %256 );
                            gxOff.DrawLine(p, r.Left, r.Top + i, r.Right, r.Top + i);
                        }
                    }
                }
                else
                {
                    // Without fade fill, the row is filled with a single solid colour.
                    gxOff.FillRectangle(new SolidBrush(c), r);
                }
            }
            gxOff.DrawRectangle(selBorderPen, r);
            return r;
        }

        /// <summary>
        /// Right-pointing chevrons in the left margin of the row, before the item icon.
        /// </summary>
        private void DrawSelectionArrows(Graphics gxOff, Brush brush, Rectangle r, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Chevrons are 3 * scaleX wide and start 4 * scaleX apart; with scaleX 1 the third
                // one ends at Left + 12, where the item icon begins.
                int x = r.Left + (1 + i * 4) * scaleX;
                gxOff.FillPolygon(brush, new Point[]{
                    new Point(x, r.Top + 7 * scaleY),
                    new Point(x + 3 * scaleX, r.Top + r.Height / 2),
                    new Point(x, r.Bottom - 7 * scaleY)
                });
            }
        }

        /// <summary>
        /// Row n appears at y = 5 + header + itemHeight * (n - firstVisibleItem); e.g. header 40,
        /// height 30, n 7, first 5 gives y = 105, with 5 px side margins.
        /// </summary>
        private Rectangle getItemBounds(int index)
        {
            int headerHeight = HeaderHeight;
            if (!ShowHeader)
                headerHeight = 0;
           
            Rectangle itemBounds = new Rectangle(5,
                5 + headerHeight + (itemHeight * (index - firstVisibleItem)),
                ClientRectangle.Width - 10, itemHeight);
             return itemBounds;
        }

        /// <summary>
        /// Matches getItemBounds except its width is ClientWidth - 40 * scaleX, so a strip at the
        /// right edge does not register clicks; a 240 px control at scaleX 1 accepts x from 5 to
        /// 204.
        /// </summary>
        private Rectangle getClickItemBounds(int index)
        {
            int headerHeight = HeaderHeight;
            if(!ShowHeader)
                headerHeight = 0;
            
            Rectangle itemBounds = new Rectangle(5,
                5 + headerHeight + (itemHeight * (index-firstVisibleItem)),
                ClientRectangle.Width-(40 * scaleX), itemHeight);
            return itemBounds;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            lastY = -1;
            // The control takes focus on click only when it handles focus itself.
            if (!this.Focused && handleFocus)
            {
                this.Focus();
            }
            // Testing starts at the first visible row, so rows scrolled above the view, whose Y
            // position can fall inside the header, cannot be hit.
            for (int i = firstVisibleItem; i < this.root.Items.Length; i++)
            {
                if (this.getClickItemBounds(i).Contains(e.X, e.Y))
                {
                    // The pressed row is remembered so OnMouseUp fires a click only when the
                    // release lands on that same row.
                    lastItemSelected = i;
                    this.SelectedIndex = i;
                    Refresh();
                    break;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            lastY = -1;
            for (int i = firstVisibleItem; i < this.root.Items.Length; i++)
            {
                Rectangle rItem = this.getClickItemBounds(i);
                if (rItem.Contains(e.X, e.Y))
                {
                    // Pressing on one row and releasing on another selects without clicking.
                    if (lastItemSelected == i)
                    {
                        Image img = SelectedItem.Image;
                        if (img != null)
                        {
                            // Same rectangle OnPaint uses for the icon, so a release over the icon
                            // counts as an icon click rather than an item click.
                            Rectangle rImg = new Rectangle(
                                rItem.Left + (10) + 2,
                                rItem.Top + 1 + (itemHeight - img.Height) / 2,
                                img.Width,
                                img.Height
                                     );
                            if (rImg.Contains(e.X, e.Y))
                            {
                                ClickSelectedIcon();
                                lastItemSelected = -1;
                                break;
                            }
                        }
                        // A release elsewhere on the pressed row raises the normal item click.
                        ClickSelectedItem();
                    }
                    // lastItemSelected is cleared here only when the release lands on a row.
                    lastItemSelected = -1;
                    break;
                }
            }
            base.OnMouseUp(e);
        }

        public delegate void ClickIconEventHandler(PrideroMenuItem item);

        /// <summary>
        /// Backing delegate for ClickIcon; the add and remove accessors change it under a lock on
        /// the control.
        /// </summary>
        event ClickIconEventHandler w;
        public event ClickIconEventHandler ClickIcon
        {
            add
            {
                lock (this)
                {
                    w += value;
                }
            }
            remove
            {
                lock (this)
                {
                    w -= value;
                }
            }
        }
        /// <summary>
        /// Raises the ClickIcon event
        /// </summary>
        /// <param name="item">Item whose icon was clicked</param>
        protected void OnClickIcon(PrideroMenuItem item)
        {
            // Copying to a local first means a handler removed after the null check cannot turn
            // the call into a null call.
            ClickIconEventHandler d = w;
            if (d != null)
                d(item);

        }
        private void ClickSelectedIcon()
        {
            this.OnClickIcon(this.SelectedItem);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The selection at key down is stored so OnKeyUp can tell whether it has changed in
            // between.
            lastItemSelected = selectedIndex;
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // The key actions run only if the selection still matches the key-down value;
            // otherwise the press is ignored here.
            if (selectedIndex == lastItemSelected)
            {
                // KeyData must equal the bare key, so Shift+Down or Ctrl+Enter match none of these
                // branches.
                if (e.KeyData == Keys.Up)
                    ScrollUp();
                if (e.KeyData == Keys.Down)
                    ScrollDown();

                if( e.KeyData == Keys.Left)
                    NavigateBackward();
                if (e.KeyData == Keys.Right)
                    NavigateForward();

                if (e.KeyData == Keys.Enter)
                    ClickSelectedItem();
            }
            // Cleared after every key up so a later mouse release does not compare against a stale
            // key-down index.
            lastItemSelected = -1;
            base.OnKeyUp(e);
        }
        public void ScrollUp()
        {
            if (selectedIndex > 0)
            {
                // Stepping above the first visible row scrolls so the new selection becomes the
                // top row.
                if (this.selectedIndex - 1 < firstVisibleItem)
                    firstVisibleItem = this.selectedIndex - 1;
                SelectedIndex -= 1;
                // Separators are skipped by recursing; at index 0 the recursion stops, even if
                // that item is a separator.
                if (this.SelectedItem.Id.StartsWith("_"))
                    ScrollUp();

            }
            UpdateButtons();
        }
        public void ScrollDown()
        {

            if (selectedIndex < this.root.Items.Length - 1)
            {
                // Stepping past the last visible row scrolls by one; e.g. first 0, visible 8,
                // selected 7 moves first to 1 and shows item 8 as the last row.
                if (this.selectedIndex + 1 >= firstVisibleItem + visibleItems)
                    firstVisibleItem++;
                SelectedIndex += 1;
                if (this.SelectedItem.Id.StartsWith("_"))
                    ScrollDown();
            }
            UpdateButtons();
        }

        protected override void ScrollToSelection()
        {
            // Moves the view the minimum needed; e.g. visible 8, first 0, selected 12 sets first
            // to 12 - 8 + 1 = 5.
            if (selectedIndex < firstVisibleItem)
                firstVisibleItem = selectedIndex;
            else if (selectedIndex > (firstVisibleItem + visibleItems - 1))
                firstVisibleItem = selectedIndex - visibleItems + 1;
        }

        protected override void OnResize(EventArgs e)
        {
            // Zeroing itemHeight makes the next OnPaint remeasure rows and recompute visibleItems
            // for the new size.
            itemHeight = 0;
            base.OnResize(e);
            Refresh();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves one item, whatever the size of Delta; a delta of 0 moves up.
            if (e.Delta < 0)
                ScrollDown();
            else
                ScrollUp();
        }

        
        
        private static byte[] offs = new byte[] { 4, 2, 1, 1 };
        
    }
}
