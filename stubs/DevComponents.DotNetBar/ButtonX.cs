// Stand-in for the DevComponents DotNetBar ButtonX control (a commercial library not available
// here): a standard Button whose Checked state is kept and read back by the code and drawn as a
// pressed frame. ColorTable and Style only keep what they are given.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class ButtonX : Button
	{
		private bool _checked;
		private eImagePosition _imagePosition;

		/// <summary>Toggle state set and read by the code; a click does not change it.</summary>
		public bool Checked
		{
			get { return _checked; }
			set
			{
				if (_checked == value)
					return;
				_checked = value;
				Invalidate();
			}
		}

		public eImagePosition ImagePosition
		{
			get { return _imagePosition; }
			set
			{
				_imagePosition = value;
				TextImageRelation = TextImageRelation.ImageAboveText;
			}
		}

		public eButtonColor ColorTable { get; set; }

		public eDotNetBarStyle Style { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_checked)
			{
				Rectangle r = ClientRectangle;
				r.Inflate(-2, -2);
				ControlPaint.DrawBorder(e.Graphics, r, SystemColors.Highlight, 3, ButtonBorderStyle.Solid,
					SystemColors.Highlight, 3, ButtonBorderStyle.Solid, SystemColors.Highlight, 3, ButtonBorderStyle.Solid,
					SystemColors.Highlight, 3, ButtonBorderStyle.Solid);
			}
		}
	}
}
