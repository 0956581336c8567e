// Stand-in for the DevComponents DotNetBar Office2007Form (a commercial library not available
// here): a standard Form. The corner sizes only keep what they are given.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class Office2007Form : Form
	{
		public int TopLeftCornerSize { get; set; }

		public int TopRightCornerSize { get; set; }
	}
}
