// Stand-in for the DevComponents DotNetBar SuperTabControl, SuperTabControlPanel and
// SuperTabItem (a commercial library not available here). Tabs holds the items shown, in
// order; Insert, Remove and Contains on it show and hide tabs in place. An item's Text, Image
// and Tooltip become its panel's caption, tab image and tab tooltip. The font, spacing,
// reordering and control box members only keep what they are given.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class SuperTabControl : PanelTabControl
	{
		private readonly ItemCollection<BaseItem> _tabs;
		private readonly SuperTabControlBox _controlBox = new SuperTabControlBox();

		public SuperTabControl()
		{
			_tabs = new ItemCollection<BaseItem>(SyncPages);
		}

		/// <summary>The items on the strip, in order.</summary>
		public ItemCollection<BaseItem> Tabs { get { return _tabs; } }

		public SuperTabControlPanel SelectedPanel { get { return SelectedTab as SuperTabControlPanel; } }

		public SuperTabControlBox ControlBox { get { return _controlBox; } }

		public bool ReorderTabsEnabled { get; set; }

		public Font TabFont { get; set; }

		public bool TabStripTabStop { get; set; }

		public int TabVerticalSpacing { get; set; }

		protected override IEnumerable<TabPage> ShownPages()
		{
			foreach (BaseItem item in _tabs)
			{
				SuperTabItem tabItem = item as SuperTabItem;
				if (tabItem == null)
					continue;
				tabItem.Owner = this;
				if (tabItem.AttachedControl != null)
					yield return tabItem.AttachedControl;
			}
		}

		protected override Image PageImage(TabPage page)
		{
			SuperTabControlPanel panel = page as SuperTabControlPanel;
			return panel != null && panel.TabItem != null ? panel.TabItem.Image : null;
		}
	}

	/// <summary>The page of a SuperTabControl.</summary>
	public class SuperTabControlPanel : TabPage
	{
		public SuperTabItem TabItem { get; set; }

		public Color CanvasColor { get; set; }

		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}

	/// <summary>A tab of a SuperTabControl; its panel is AttachedControl.</summary>
	public class SuperTabItem : PanelTabItem<SuperTabControlPanel>
	{
		private string _tooltip = "";
		private Image _image;

		public string Tooltip
		{
			get { return _tooltip; }
			set
			{
				_tooltip = value;
				ApplyToPanel();
			}
		}

		public Image Image
		{
			get { return _image; }
			set
			{
				_image = value;
				Resync();
			}
		}

		public bool CanCustomize { get; set; }

		public bool GlobalItem { get; set; }

		public bool Stretch { get; set; }

		protected override void Apply(SuperTabControlPanel panel)
		{
			base.Apply(panel);
			panel.ToolTipText = _tooltip;
		}
	}

	/// <summary>The menu and close boxes of a SuperTabControl's strip.</summary>
	public class SuperTabControlBox : BaseItem
	{
		private readonly BaseItem _menuBox = new BaseItem();
		private readonly BaseItem _closeBox = new BaseItem();
		private readonly ItemCollection<BaseItem> _subItems = new ItemCollection<BaseItem>(null);

		public BaseItem MenuBox { get { return _menuBox; } }

		public BaseItem CloseBox { get { return _closeBox; } }

		public ItemCollection<BaseItem> SubItems { get { return _subItems; } }
	}
}
