// Stand-in for the DevComponents DotNetBar PanelEx control (a commercial library not available
// here): a standard Panel. CanvasColor, ColorSchemeStyle and Style only keep what they are given.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class PanelEx : Panel
	{
		private readonly ItemStyle _style = new ItemStyle();

		public ItemStyle Style { get { return _style; } }

		public Color CanvasColor { get; set; }

		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}
}
