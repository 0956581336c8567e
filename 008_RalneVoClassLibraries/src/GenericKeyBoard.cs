/*
 * The on-screen text keypad: a modal dialog that opens on Valore, takes letters, digits and space
 * from its buttons (Aa switches the letters' case) or the keyboard, and on OK keeps the typed text.
 */
using System;
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	public class GenericKeyBoard : Form
	{
		readonly TextBox display;

		public GenericKeyBoard()
		{
			display = KeyPad.Build(this, new string[][] {
				"1 2 3 4 5 6 7 8 9 0".Split(' '),
				"q w e r t y u i o p".Split(' '),
				"a s d f g h j k l".Split(' '),
				"z x c v b n m".Split(' '),
				new string[] { "Aa", "Space", "Clr", "<-" } }, Key_Click, Ok_Click);
			Valore = "";
		}

		public string Valore { get; set; }

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				KeyPad.Open(display, Valore);
		}

		void Key_Click(object sender, EventArgs e)
		{
			string key = ((Button)sender).Text;
			if (key == "Aa")
			{
				foreach (Control button in Controls)
					if (button is Button && button.Text.Length == 1)
						button.Text = char.IsUpper(button.Text[0]) ? button.Text.ToLowerInvariant() : button.Text.ToUpperInvariant();
			}
			else
				KeyPad.Type(display, key == "Space" ? " " : key);
		}

		void Ok_Click(object sender, EventArgs e)
		{
			Valore = display.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
