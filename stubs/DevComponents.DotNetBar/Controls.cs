// Stand-in for the DevComponents DotNetBar controls of namespace DevComponents.DotNetBar.Controls
// (a commercial library not available here): GroupPanel, TextBoxX, ComboBoxEx, ListViewEx and
// DataGridViewX are the standard GroupBox, TextBox, ComboBox, ListView and DataGridView; their
// style members only keep what they are given.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	/// <summary>A panel with a caption (Text).</summary>
	public class GroupPanel : GroupBox
	{
		private readonly ElementStyle _style = new ElementStyle();
		private readonly ElementStyle _styleMouseDown = new ElementStyle();
		private readonly ElementStyle _styleMouseOver = new ElementStyle();

		public ElementStyle Style { get { return _style; } }

		public ElementStyle StyleMouseDown { get { return _styleMouseDown; } }

		public ElementStyle StyleMouseOver { get { return _styleMouseOver; } }

		public Color CanvasColor { get; set; }

		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}

	public class TextBoxX : TextBox
	{
		private readonly ElementStyle _border = new ElementStyle();

		public ElementStyle Border { get { return _border; } }
	}

	public class ComboBoxEx : ComboBox
	{
		public eDotNetBarStyle Style { get; set; }
	}

	public class ListViewEx : ListView
	{
		private readonly ElementStyle _border = new ElementStyle();

		public ElementStyle Border { get { return _border; } }
	}

	public class DataGridViewX : DataGridView
	{
	}
}
