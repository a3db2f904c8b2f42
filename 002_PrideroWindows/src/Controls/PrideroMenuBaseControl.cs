/*
 * Base for menu controls that show one level of a tree of PrideroMenuItem at a time and let the
 * user move into and out of submenus. root is the level currently shown and mainRoot the tree last
 * assigned through Root. Navigation moves root while mainRoot stays, and that tree is cleared when
 * Root is replaced or the control is disposed. Every change of SelectedIndex refreshes the enabled
 * state of optional external up, down, back and OK controls, repaints and raises
 * SelectedIndexChanged. Derived classes provide ScrollToSelection and draw with the shared item
 * size, scroll position, colors and DrawHeader.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	public abstract class PrideroMenuBaseControl : System.Windows.Forms.Control
	{
		protected const int PAD = 5;
		protected const int DEFAULT_HEADER_HEIGHT = 16;
		private System.ComponentModel.IContainer components;

		// Cached Bitmap
		protected Bitmap m_bmpOffscreen;
		/// <summary>
		/// Handlers return whether the click was accepted; with several subscribers only the last
		/// one's result counts.
		/// </summary>
		public delegate bool ClickItemHandler(PrideroMenuItem item);
		public event ClickItemHandler ClickItem;
		/// <summary>
		/// Handlers are attached to whatever item is root at subscription time and stay on it after
		/// navigation or a new Root.
		/// </summary>
		public event FilterItemHandler FilterItem
		{
			add
			{
				root.FilterItem += value;
			}
			remove
			{
				root.FilterItem -= value;
			}
		}

		public delegate void SelectedIndexChangedHandler();
		public event SelectedIndexChangedHandler SelectedIndexChanged;

		protected PrideroMenuItem mainRoot;
		protected PrideroMenuItem root;
		public virtual PrideroMenuItem Root
		{
			get
			{
				return this.root;
			}

			set
			{
				this.root = value;
				if (this.mainRoot != null)
				{
					// Clears the previously assigned tree, not just the level shown, before the
					// new one takes its place.
					this.mainRoot.Clear();
				}
				this.mainRoot = this.root;
				this.firstVisibleItem = 0;
				// Going through the property resets the buttons, repaints and raises
				// SelectedIndexChanged.
				this.SelectedIndex = 0;
			}
		}

		public PrideroMenuItem[] Items
		{
			get
			{
				return this.root.Items;
			}
			set
			{
				this.root.Items = value;
			}
		}

		protected bool handleFocus;

		public bool HandleFocus
		{
			get
			{
				return handleFocus;
			}
			set
			{
				handleFocus = value;
			}
		}

		protected bool changeColorOnFocus = false;

		public bool ChangeColorOnFocus
		{
			get
			{
				return this.changeColorOnFocus;
			}

			set
			{
				this.changeColorOnFocus = value;
			}
		}
	
		protected int selectedIndex;

		public int SelectedIndex
		{
			get
			{
				return this.selectedIndex;
			}

			set
			{
				this.selectedIndex = value;
				this.UpdateButtons();
				Invalidate();
				if (this.SelectedIndexChanged != null)
				{
					this.SelectedIndexChanged();
				}
			}
		}

		public PrideroMenuItem SelectedItem
		{
			get
			{
				// There is no range check: with an empty level or an index past the end this
				// throws.
				return this.root.Items[this.selectedIndex];
			}
		}

		private System.Drawing.StringAlignment textAlignment;

		public System.Drawing.StringAlignment TextAlignment
		{
			get
			{
				return this.textAlignment;
			}

			set
			{
				textAlignment = value;
				Invalidate();
			}
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				base.Text = value;
				// The text also becomes the description of the current level, which DrawHeader
				// shows.
				this.root.Description = value;
			}
		}

		protected Color selectedItemColor;
		
		public Color SelectedItemColor
		{
			get
			{
				return this.selectedItemColor;
			}
			set
			{
				this.selectedItemColor = value;
				Invalidate();
			}
		}

		private bool selectedItemFadeFill;

		public bool SelectedItemFadeFill
		{
			get
			{
				return this.selectedItemFadeFill;
			}

			set
			{
				this.selectedItemFadeFill = value;
			}
		}

		private bool glassEffect;

		public bool GlassEffect
		{
			get
			{
				return this.glassEffect;
			}

			set
			{
				this.glassEffect = value;
				Invalidate();
			}
		}

		protected Color selectedItemBorderColor;
		public Color SelectedItemBorderColor
		{
			get
			{
				return this.selectedItemBorderColor;
			}
			set
			{
				this.selectedItemBorderColor = value;
				Invalidate();
			}
		}

		protected Color selectedItemTextColor;

		public Color SelectedItemTextColor
		{
			get
			{
				return this.selectedItemTextColor;
			}
			set
			{
				this.selectedItemTextColor = value;
				Invalidate();
			}
		}

		protected Image backgroundImage;

		public Image BackgroundImage
		{
			get
			{
				return backgroundImage;
			}
			set
			{
				backgroundImage = value;
			}
		}

		protected Color borderColor;
		public Color BorderColor
		{
			get
			{
				return this.borderColor;
			}
			set
			{
				this.borderColor = value;
			}
		}

		private bool showHeader;
		public bool ShowHeader
		{
			get
			{
				return this.showHeader;
			}
			set
			{
				showHeader = value;
				Invalidate();
			}
		}

		private int headerHeight;
		public int HeaderHeight
		{
			get
			{
				return this.headerHeight;
			}
			set
			{
				// The value is stored already multiplied by scaleY and the getter returns it as
				// stored, so setting 20 at scale 2 reads back 40. The constructor's default of 16
				// is stored unscaled.
				this.headerHeight = value * scaleY;
			}
		}

		protected Color headerBackgroundColor;
		public Color HeaderBackgroundColor
		{
			get
			{
				return this.headerBackgroundColor;
			}
			set
			{
				this.headerBackgroundColor = value;
				Invalidate();
			}
		}

		protected Color headerBorderColor;
		public Color HeaderBorderColor
		{
			get
			{
				return this.headerBorderColor;
			}
			set
			{
				this.headerBorderColor = value;
				Invalidate();
			}
		}

		private bool navigateAfterClick;
		public bool NavigateAfterClick
		{
			get
			{
				return this.navigateAfterClick;
			}
			set
			{
				this.navigateAfterClick = value;
			}
		}

		/// <summary>
		/// DefaultValue only informs the designer; the field itself starts false.
		/// </summary>
		[
		DefaultValue(true)
		]
		private bool useStyle;
		public bool UseStyle
		{
			get
			{
				return this.useStyle;
			}

			set
			{
				this.useStyle = value;
				ApplyStyle();
			}
		}

		private Control upButton;
		public Control UpButton
		{
			get
			{
				return this.upButton;
			}
			set
			{
				this.upButton = value;
			}
		}

		private Control downButton;
		public Control DownButton
		{
			get
			{
				return this.downButton;
			}
			set
			{
				this.downButton = value;
			}
		}

		private Control backButton;
		public Control BackButton
		{
			get
			{
				return this.backButton;
			}
			set
			{
				this.backButton = value;
			}
		}

		private Control okButton;
		public Control OKButton
		{
			get
			{
				return this.okButton;
			}
			set
			{
				this.okButton = value;
			}
		}

		public PrideroMenuBaseControl()
		{
			InitializeComponent();
			// Scales must be set before anything reads scaleY, such as HeaderHeight.
			this.RecalcScales();
			this.selectedIndex = 0;
			this.selectedItemFadeFill = false;
			this.headerHeight = PrideroMenuBaseControl.DEFAULT_HEADER_HEIGHT;
			// A fresh empty root gives Items, Text and the navigation methods a level to work on
			// before Root is assigned.
			this.root = new PrideroMenuItem();
			showHeader = true;
			this.handleFocus = true;
			this.TabStop = false;
			this.ApplyStyle();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			if (this.mainRoot != null)
			{
				// The assigned tree is cleared even when disposing is false.
				this.mainRoot.Clear();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected int scaleX = 1;
		protected int scaleY = 1;
		private void RecalcScales()
		{
			Graphics gfx = Graphics.FromImage(new Bitmap(1, 1));
			// Whole-number DPI multipliers: 96 DPI gives 1, 192 gives 2, and 144 truncates to 1.
			this.scaleX = (int)(gfx.DpiX/96);
			this.scaleY = (int)(gfx.DpiY/96);
			gfx.Dispose();
			gfx = null;
		}

		private void ApplyStyle()
		{
			// Nothing changes while UseStyle is false; when it is true, the property setters
			// repaint as they go.
			if (this.useStyle)
			{
				this.ForeColor = BaseStyle.MENU_FORE_COLOR;
				this.BackColor = BaseStyle.MENU_BACK_COLOR;
				
				this.HeaderBackgroundColor = CustomStyle.MENU_HEADERBACK_COLOR;
				this.HeaderBorderColor = CustomStyle.MENU_HEADERBORDER_COLOR;
				this.SelectedItemBorderColor = CustomStyle.MENU_SELECTED_ITEM_BORDER_COLOR;
				this.SelectedItemColor = CustomStyle.MENU_SELECTED_ITEM_COLOR;
				Invalidate();
			}
		}

		/// <summary>
		/// Replaces descriptions in the current level and everything below it with resource
		/// strings, then sets the current level's description back to the control's Text.
		/// </summary>
		public void Traslate(System.Resources.ResourceManager rm)
		{
			this.TraslateItems(rm, this.root);
			this.root.Description = base.Text;
			Invalidate();
		}

		private void TraslateItems(System.Resources.ResourceManager rm, PrideroMenuItem node)
		{
			// The Translated flag keeps a description from being looked up a second time, when it
			// would already be translated text rather than a resource key.
			if (!node.Translated)
			{
				try
				{
					string text = rm.GetString(node.Description);
					// A missing or empty resource, or any exception from the lookup, leaves the
					// description as it was but still marks the node translated.
					if (text != null && text.Length > 0)
					{
						node.Description = text;
					}
				}
				catch (Exception)
				{
				}
				node.Translated = true;
			}
			// Children are visited even when this node was already translated.
			foreach(PrideroMenuItem item in node.Items)
			{
				TraslateItems(rm, item);
			}
		}

		public void Filter()
		{
			this.root.Filter();
			// Filtering changes the visible items, so scrolling and selection restart at the top.
			this.firstVisibleItem = 0;
			this.SelectedIndex = 0;
		}

		public void ResetFilter()
		{
			this.root.ResetFilter();
		}

		protected abstract void ScrollToSelection();

		protected int itemHeight = 32;
		protected int itemWidth = 32;
		/// <summary>
		/// Index of the topmost item shown; reset to 0 whenever the level or the filter changes.
		/// </summary>
		protected int firstVisibleItem;
		protected int lastItemSelected = -1;

		protected virtual void DrawHeader(Graphics gxOff, Brush selectedtextBrush, Pen selBorderPen, Brush headerBrush)
		{
			//Header
			Rectangle rcHeaderItem = new Rectangle(0, 0,
				this.ClientRectangle.Width - 1, this.headerHeight);

			gxOff.FillRectangle(headerBrush, rcHeaderItem);
			gxOff.DrawRectangle(selBorderPen, rcHeaderItem);

			// Shifts the text vertically by -3 + (HeaderHeight - 11) / 2, which is -1 for the
			// default height of 16.
			rcHeaderItem.Offset(0, - 3 + (this.HeaderHeight - 11) / 2);

			string headerText = "";
			string firstLevelText = "";
			headerText = this.root.CompleteDescription;
			firstLevelText = this.root.Description;

			// Cuts the current level's name off the end of the full path to leave the parent path.
			// This requires CompleteDescription to be at least as long as Description, otherwise
			// Substring throws.
			headerText = headerText.Substring(0, headerText.Length - firstLevelText.Length).Trim();

			Font f = new Font(this.Font.Name, 11, FontStyle.Regular); 
			SizeF szHint = gxOff.MeasureString(headerText, f);
			using (SolidBrush pathBrush = new SolidBrush(Color.WhiteSmoke))
			{
				gxOff.DrawString(headerText, f, pathBrush, rcHeaderItem);
			}
			f.Dispose();
			// The level name starts right after the measured path text, with its width multiplied
			// by scaleX.
			rcHeaderItem.X += (int)szHint.Width * scaleX;
			f = new Font(this.Font.Name, 11, this.Font.Style);
			gxOff.DrawString(firstLevelText, f, selectedtextBrush, rcHeaderItem);
			f.Dispose();
		}

		protected Color BackgroundImageColor(Image image)
		{
			// Returns black whatever image is passed.
			return Color.Black;
		}

		/// <summary>
		/// Left empty so no separate background erase happens before OnPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			if (this.handleFocus)
			{
				Invalidate();
			}
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			if (this.handleFocus)
			{
				Invalidate();
			}
		}

		protected virtual void UpdateButtons()
		{
			// Example: with 3 items, index 0 enables only Down, index 2 only Up, and index 1 both.
			// Back depends on the current level having a parent, and OK on it having any items.
			bool upEnabled = this.SelectedIndex > 0;
			bool downEnabled = this.SelectedIndex < this.root.Items.Length - 1;
			bool backEnabled = this.root.Parent != null;
			bool okEnabled = this.root != null && this.root.Items.Length > 0;

			if (this.UpButton != null)
			{
				this.UpButton.Enabled = upEnabled;
			}
			if (this.DownButton != null)
			{
				this.DownButton.Enabled = downEnabled;
			}
			if (this.BackButton != null)
			{
				this.BackButton.Enabled = backEnabled;
			}
			if (this.OKButton != null)
			{
				this.OKButton.Enabled = okEnabled;
			}

		}

		public virtual void NavigateForward()
		{
			// Only items with children can be entered; the selected item becomes the shown level
			// and selection restarts at its first entry.
			if (this.root.Items.Length > 0 && this.SelectedItem.Items.Length > 0)
			{
				this.root = this.SelectedItem;
				this.firstVisibleItem = 0;
				this.SelectedIndex = 0;
			}
		}

		public virtual void NavigateBackward()
		{
			// The selected item's parent is the level shown, and its grandparent must exist for
			// there to be a level to return to.
			if (this.root.Items.Length > 0 && this.SelectedItem.Parent.Parent != null)
			{
				PrideroMenuItem aux = this.SelectedItem.Parent;
				this.root = this.SelectedItem.Parent.Parent;
				// Selects the position that Find gives for the level just left, so the user lands
				// back on the entry they came from; the scroll position is left to
				// ScrollToSelection.
				this.SelectedIndex = this.root.Find(aux);
				this.ScrollToSelection();
				Invalidate();
			}
		}

		public void ClickSelectedItem()
		{
			// The click is passed on only when a handler exists, the level has items, and the
			// selected item has a non-empty Id and is enabled; the handler's true result then
			// allows navigation.
			if (this.ClickItem != null && this.root.Items.Length > 0 && this.SelectedItem != null
				&& this.SelectedItem.Id.Length > 0 
				&& this.SelectedItem.Enabled 
				&& this.ClickItem(this.SelectedItem))
			{
				// With NavigateAfterClick set, an accepted click also opens the item's submenu if
				// it has one.
				if (this.navigateAfterClick)
				{
					this.NavigateForward();
				}
			}
		}
	}
}
