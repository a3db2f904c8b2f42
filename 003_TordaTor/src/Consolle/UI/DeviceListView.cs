using System.Drawing;
using System.Windows.Forms;

namespace TordaTor.Consolle.UI
{
    /// <summary>
    /// The console's tile list. With AllowReorder a tile can be dragged to another place: the
    /// insertion point is marked in LineColor, and the tile is moved before DragDrop is raised,
    /// so DragDrop handlers read the new order from Items.
    /// </summary>
    public partial class DeviceListView : ListView
    {
        private bool allowReorder;

        public DeviceListView()
        {
            InitializeComponent();
        }

        public bool AllowReorder
        {
            get { return allowReorder; }
            set { allowReorder = value; }
        }

        /// <summary>
        /// Colour of the insertion mark shown while a tile is dragged.
        /// </summary>
        public Color LineColor
        {
            get { return InsertionMark.Color; }
            set { InsertionMark.Color = value; }
        }

        /// <summary>
        /// Turns on the extended styles the list relies on (double buffering against the flicker
        /// of the owner-drawn, blinking tiles), through the managed properties.
        /// </summary>
        public void SetExStyles()
        {
            DoubleBuffered = true;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (allowReorder)
            {
                DoDragDrop(new DataObject(typeof(ListViewItem).FullName, e.Item), DragDropEffects.Move);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (allowReorder && e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// The mark goes before the tile under the pointer, or after it when the pointer is on
        /// the tile's right half.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (allowReorder && e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                e.Effect = DragDropEffects.Move;
                Point point = PointToClient(new Point(e.X, e.Y));
                int index = InsertionMark.NearestIndex(point);
                if (index > -1)
                {
                    Rectangle bounds = GetItemRect(index);
                    InsertionMark.AppearsAfterItem = point.X > bounds.Left + (bounds.Width / 2);
                }
                InsertionMark.Index = index;
            }
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            InsertionMark.Index = -1;
        }

        /// <summary>
        /// Moves the dragged tile to the marked place, then raises DragDrop.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (allowReorder && e.Data.GetDataPresent(typeof(ListViewItem)) && InsertionMark.Index > -1)
            {
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                int index = InsertionMark.Index;
                if (InsertionMark.AppearsAfterItem)
                {
                    index++;
                }
                if (item.Index < index)
                {
                    index--;
                }
                Items.Remove(item);
                Items.Insert(index, item);
                InsertionMark.Index = -1;
            }
            base.OnDragDrop(e);
        }
    }
}
