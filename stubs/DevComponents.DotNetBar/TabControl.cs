// Stand-in for the DevComponents DotNetBar TabControl, TabControlPanel and TabItem (a commercial
// library not available here). Tabs holds the items in strip order; an item whose Visible is
// false leaves the strip and comes back in its place when shown again. An item's Text is its
// panel's caption. Colours, sizes, layout and reordering only keep what they are given.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class TabControl : PanelTabControl
	{
		private readonly ItemCollection<TabItem> _tabs;
		private readonly TabColorScheme _colorScheme = new TabColorScheme();

		public TabControl()
		{
			_tabs = new ItemCollection<TabItem>(SyncPages);
		}

		/// <summary>The items of the strip, in order.</summary>
		public ItemCollection<TabItem> Tabs { get { return _tabs; } }

		public TabColorScheme ColorScheme { get { return _colorScheme; } }

		public bool CanReorderTabs { get; set; }

		public Size FixedTabSize { get; set; }

		public eTabLayoutType TabLayoutType { get; set; }

		protected override IEnumerable<TabPage> ShownPages()
		{
			foreach (TabItem item in _tabs)
			{
				item.Owner = this;
				if (item.Visible && item.AttachedControl != null)
					yield return item.AttachedControl;
			}
		}
	}

	/// <summary>The page of a TabControl.</summary>
	public class TabControlPanel : TabPage
	{
		private readonly ItemStyle _style = new ItemStyle();

		public TabItem TabItem { get; set; }

		public ItemStyle Style { get { return _style; } }
	}

	/// <summary>A tab of a TabControl; its panel is AttachedControl.</summary>
	public class TabItem : PanelTabItem<TabControlPanel>
	{
		private bool _visible = true;

		public TabItem(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>False takes the tab off the strip; true puts it back in its place.</summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				Resync();
			}
		}

		public Color BackColor { get; set; }

		public Color BackColor2 { get; set; }

		public Color TextColor { get; set; }
	}
}
