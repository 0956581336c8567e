/*
 * The on-screen numeric keypad: a modal dialog that opens on ValoreIntero or ValoreFP (as IsInteger
 * says), takes digits, sign and decimal point from its buttons or the keyboard, and on OK keeps the
 * typed number.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	public class NumericKeyBoard : Form
	{
		readonly TextBox display;

		public NumericKeyBoard()
		{
			display = KeyPad.Build(this, new string[][] {
				new string[] { "7", "8", "9" },
				new string[] { "4", "5", "6" },
				new string[] { "1", "2", "3" },
				new string[] { "-", "0", "." },
				new string[] { "Clr", "<-" } }, Key_Click, Ok_Click);
			display.TextAlign = HorizontalAlignment.Right;
		}

		public bool IsInteger { get; set; }
		public double ValoreFP { get; set; }
		public int ValoreIntero { get; set; }

		public string TitleText
		{
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				KeyPad.Open(display, IsInteger ? ValoreIntero.ToString(CultureInfo.InvariantCulture) : ValoreFP.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>"-" changes the sign; a point is typed only for a floating-point value.</summary>
		void Key_Click(object sender, EventArgs e)
		{
			string key = ((Button)sender).Text;
			if (key == "-")
			{
				display.Text = display.Text.StartsWith("-") ? display.Text.Substring(1) : "-" + display.Text;
				display.SelectionStart = display.Text.Length;
			}
			else if (key != "." || !IsInteger)
				KeyPad.Type(display, key);
		}

		/// <summary>Keeps the number and closes; text that is no number keeps the keypad open.</summary>
		void Ok_Click(object sender, EventArgs e)
		{
			int intero;
			double fp;
			if (IsInteger && int.TryParse(display.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out intero))
				ValoreIntero = intero;
			else if (!IsInteger && double.TryParse(display.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out fp))
				ValoreFP = fp;
			else
				return;
			DialogResult = DialogResult.OK;
		}
	}
}
