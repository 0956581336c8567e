// Stand-in for the tab machinery of the DevComponents DotNetBar control library (not available
// here): BaseItem, the item collections, and the common base of TabControl and SuperTabControl,
// a standard TabControl whose panels are TabPages. The strip shows the panels of the items in
// Tabs, in the order of Tabs (not in the order the panels were added to Controls), so an item
// removed from Tabs, or hidden, takes its panel off the strip and gets it back in its place.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>An item of a strip or of a control box.</summary>
	public class BaseItem : Component
	{
		public string Name { get; set; }
	}

	/// <summary>A tab item whose panel (AttachedControl) shows its Text as caption.</summary>
	public abstract class PanelTabItem<TPanel> : BaseItem where TPanel : TabPage
	{
		private TPanel _attachedControl;
		private string _text = "";

		internal PanelTabControl Owner { get; set; }

		public TPanel AttachedControl
		{
			get { return _attachedControl; }
			set
			{
				_attachedControl = value;
				ApplyToPanel();
				Resync();
			}
		}

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				ApplyToPanel();
			}
		}

		/// <summary>Copies what the item shows onto its panel's tab.</summary>
		protected virtual void Apply(TPanel panel)
		{
			panel.Text = _text;
		}

		protected void ApplyToPanel()
		{
			if (_attachedControl != null)
				Apply(_attachedControl);
		}

		/// <summary>Has the owner's strip follow a change of the item.</summary>
		protected void Resync()
		{
			if (Owner != null)
				Owner.SyncPages();
		}
	}

	/// <summary>A list of items that tells its owner when items are added or removed.</summary>
	public class ItemCollection<T> : Collection<T>
	{
		private readonly Action _changed;

		internal ItemCollection(Action changed)
		{
			_changed = changed;
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		private void OnChanged()
		{
			if (_changed != null)
				_changed();
		}
	}

	/// <summary>Common base of TabControl and SuperTabControl.</summary>
	public abstract class PanelTabControl : System.Windows.Forms.TabControl, ISupportInitialize
	{
		private readonly ImageList _images = new ImageList();
		private bool _initializing;
		private int _pendingIndex;
		private eTabStripAlignment _tabAlignment;

		protected PanelTabControl()
		{
			ImageList = _images;
			ShowToolTips = true;
		}

		/// <summary>The panels to show, in strip order.</summary>
		protected abstract IEnumerable<TabPage> ShownPages();

		/// <summary>The image shown on a panel's tab, or null.</summary>
		protected virtual Image PageImage(TabPage page)
		{
			return null;
		}

		/// <summary>Index of the selected tab among the tabs shown.</summary>
		public int SelectedTabIndex
		{
			get { return _initializing ? _pendingIndex : SelectedIndex; }
			set
			{
				_pendingIndex = value;
				if (!_initializing && value >= 0 && value < TabPages.Count)
					SelectedIndex = value;
			}
		}

		public eTabStripAlignment TabAlignment
		{
			get { return _tabAlignment; }
			set
			{
				_tabAlignment = value;
				Alignment = value == eTabStripAlignment.Bottom ? System.Windows.Forms.TabAlignment.Bottom
					: value == eTabStripAlignment.Right ? System.Windows.Forms.TabAlignment.Right
					: System.Windows.Forms.TabAlignment.Top;
			}
		}

		public Font SelectedTabFont { get; set; }

		public void BeginInit()
		{
			_initializing = true;
		}

		public void EndInit()
		{
			_initializing = false;
			SyncPages();
			SelectedTabIndex = _pendingIndex;
		}

		/// <summary>Brings the strip in line with the items: their panels, order and images.</summary>
		internal void SyncPages()
		{
			if (_initializing)
				return;
			List<TabPage> shown = new List<TabPage>(ShownPages());
			List<TabPage> present = new List<TabPage>();
			foreach (TabPage page in TabPages)
				present.Add(page);
			foreach (TabPage page in present)
				if (!shown.Contains(page))
					TabPages.Remove(page);
			for (int i = 0; i < shown.Count; i++)
			{
				if (TabPages.IndexOf(shown[i]) == i)
					continue;
				if (TabPages.Contains(shown[i]))
					TabPages.Remove(shown[i]);
				TabPages.Insert(i, shown[i]);
			}
			_images.Images.Clear();
			foreach (TabPage page in TabPages)
			{
				Image image = PageImage(page);
				if (image == null)
				{
					page.ImageIndex = -1;
					continue;
				}
				if (_images.Images.Count == 0)
					_images.ImageSize = new Size(Math.Min(image.Width, 256), Math.Min(image.Height, 256));
				_images.Images.Add(image);
				page.ImageIndex = _images.Images.Count - 1;
			}
		}
	}
}
