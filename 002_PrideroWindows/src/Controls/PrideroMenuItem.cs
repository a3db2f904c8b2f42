/*
 * Models a node of a menu tree: each item has an id, a description, optional images and children
 * that point back to their parent, so full paths are built by walking up the chain. Children live
 * in a full list and in a filtered view. The view is the same list object until Filter applies the
 * FilterItem handlers to the direct children. Images are either looked up by index in an ImageList
 * or set directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	public delegate Boolean FilterItemHandler(PrideroMenuItem item);

	public class PrideroMenuItem
	{
		private PrideroMenuItem parent = null;
		private String id = "";
		private Object data = null;
		private String description = "";
		private Int32 imageIndex = -1;
		private Int32 imageSelectedIndex = -1;
		private ImageList imageList = null;
		private Image image = null;
		private Image imageSelected = null;
		private Boolean enabled = true;
		/// <summary>
		/// This is a multicast predicate. With several handlers attached, FilterItems gets only the
		/// last handler's return value.
		/// </summary>
		private event FilterItemHandler FilterItemEvent = null;
		public event FilterItemHandler FilterItem
		{
			add { lock (this) { FilterItemEvent += value; } }
			remove { lock (this) { FilterItemEvent -= value; } }
		}
		private List<PrideroMenuItem> _items = null;
		private List<PrideroMenuItem> _filteredItems = null;
		private Object tag = null;
		internal Boolean Translated = false;

		public PrideroMenuItem()
		{
			id = "";
			description = "";
			_items = new List<PrideroMenuItem>();
			// The view starts as the very same list, so Add shows up in Items at once, until
			// Filter builds a separate list.
			_filteredItems = _items;
			this.parent = null;
			imageIndex = -1;
		}

		public PrideroMenuItem Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		public String Id
		{
			get { return id; }
			set { id = value; }
		}

		public Object Data
		{
			get { return data; }
			set { data = value; }
		}

		public String Description
		{
			get { return description; }
			set { description = value; }
		}

		public Int32 ImageIndex
		{
			get { return imageIndex; }
			set 
			{ 
				imageIndex = value;
				// A negative or out-of-range index, or a missing ImageList, stores only the index
				// and keeps the current image.
				if (imageIndex >= 0 && imageList != null && imageIndex < imageList.Images.Count)
				{
					image = imageList.Images[imageIndex];
				}
			}
		}

		public Int32 ImageSelectedIndex
		{
			get { return imageSelectedIndex; }
			set
			{
				imageSelectedIndex = value;
				if (imageSelectedIndex >= 0 && imageList != null && imageSelectedIndex < imageList.Images.Count)
				{ 
					imageSelected = imageList.Images[imageSelectedIndex];
				}
			}
		}

		public ImageList ImageList
		{
			get { return imageList; }
			set
			{
				imageList = value;
				// Both stored indexes are re-applied so that the images are looked up again in the
				// new list.
				ImageIndex = imageIndex;
				ImageSelectedIndex = imageSelectedIndex;
			}
		}

		public Image Image
		{
			get { return image; }
			set 
			{ 
				// The previous image is disposed here, so an image set on this item must not be
				// shared elsewhere; Clear relies on this to free images.
				if (image != null)
				{ 
					image.Dispose();
				}
				image = value;
				ImageIndex = -1;
				if (imageSelectedIndex == -1)
				{
					ImageList = null;
				}
			}
		}
		public Image ImageSelected
		{
			get { return imageSelected; }
			set 
			{ 
				if (imageSelected != null)
				{
					imageSelected.Dispose();
				}
				imageSelected = value;
				ImageSelectedIndex = -1;
				if (imageIndex == -1)
				{
					ImageList = null;
				}
			}
		}

		public Boolean Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public String CompleteDescription
		{
			get 
			{
				if (parent != null)
				{
					// For example, a root described "File" with a child "Open" gives "File >
					// Open"; the recursion walks up to the root.
					return parent.CompleteDescription + " > " + Description;
				}
				else
				{
					return Description;
				}
			}
		}

		public String CompleteId
		{
			get
			{
				if (parent != null)
				{
					// For example, ids "f" and "o" give "f/o".
					return parent.CompleteId + "/" + Id;
				}
				else
				{
					return Id;
				}
			}
		}


		public PrideroMenuItem[] Items
		{
			set 
			{ 
				_items = new List<PrideroMenuItem>(value);
				_filteredItems = _items;
				foreach (PrideroMenuItem item in _items)
				{
					item.Parent = this;
				}
			}
			// Returns a new array of the filtered view, so changing the array does not change the
			// item.
			get { return _filteredItems.ToArray(); }
		}

		public Object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		public void Clear()
		{
			Image = null;
			ImageSelected = null;
			foreach (PrideroMenuItem item in _items)
			{
				item.Clear();
			}
			// Children are cleared recursively first, which releases their images, and then they
			// are removed.
			_items.Clear();
		}

		public void Filter()
		{
			// Only direct children are tested; nested items keep their own filters.
			_filteredItems = _items.FindAll(delegate(PrideroMenuItem item) { return FilterItems(item); });
		}

		public void ResetFilter()
		{
			_filteredItems = _items;
		}

		private Boolean FilterItems(PrideroMenuItem item)
		{
			// With no handler attached, every item passes.
			return (FilterItemEvent == null) || FilterItemEvent(item);
		}

		public void Add(PrideroMenuItem subItem)
		{
			_items.Add(subItem);
			subItem.Parent = this;
		}

		public Int32 Find(PrideroMenuItem subItem)
		{
			return _items.IndexOf(subItem);
		}

		public PrideroMenuItem FindSubItem(String id)
		{
			foreach (PrideroMenuItem item in _items)
			{ 
				// Searches all direct children, ignoring the filter, and returns the first one
				// whose id matches by ordinal string equality.
				if (item.id == id)
				{
					return item;
				}
			}
			return null;
		}

		public Int32 IndexOf(String id)
		{
			for (Int32 i = 0; i < _items.Count; i++)
			{
				if (_items[i].id == id)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
