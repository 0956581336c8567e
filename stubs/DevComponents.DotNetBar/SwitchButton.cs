// Stand-in for the DevComponents DotNetBar SwitchButton (a commercial library not available
// here): a standard CheckBox drawn as a toggle button. Value is its checked state and shows
// OnText or OffText; ValueChanged is raised whenever Value changes, also when the code sets it.
// BackgroundStyle, Style and SwitchWidth only keep what they are given.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	public class SwitchButton : CheckBox
	{
		private readonly ElementStyle _backgroundStyle = new ElementStyle();
		private string _onText = "";
		private string _offText = "";

		public SwitchButton()
		{
			Appearance = Appearance.Button;
			TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Text = _offText;
		}

		public event EventHandler ValueChanged;

		public bool Value
		{
			get { return Checked; }
			set { Checked = value; }
		}

		public string OnText
		{
			get { return _onText; }
			set
			{
				_onText = value;
				ShowState();
			}
		}

		public string OffText
		{
			get { return _offText; }
			set
			{
				_offText = value;
				ShowState();
			}
		}

		public ElementStyle BackgroundStyle { get { return _backgroundStyle; } }

		public eDotNetBarStyle Style { get; set; }

		public int SwitchWidth { get; set; }

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			ShowState();
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void ShowState()
		{
			Text = Checked ? _onText : _offText;
		}
	}
}
