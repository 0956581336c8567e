// Stand-in for the DevComponents DotNetBar LabelX control (a commercial library not available
// here): a standard Label. TextAlignment sets the label's horizontal alignment; BackgroundStyle
// and Style only keep what they are given.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class LabelX : Label
	{
		private readonly ElementStyle _backgroundStyle = new ElementStyle();
		private StringAlignment _textAlignment;

		public ElementStyle BackgroundStyle { get { return _backgroundStyle; } }

		public eDotNetBarStyle Style { get; set; }

		public StringAlignment TextAlignment
		{
			get { return _textAlignment; }
			set
			{
				_textAlignment = value;
				TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
					: value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			}
		}
	}
}
