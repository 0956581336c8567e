/*
 * The parts the on-screen keypads share: a display on top, one button per key in rows below it,
 * then OK and Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	internal static class KeyPad
	{
		const int KEY = 60;

		/// <summary>Lays the keys out on the form, each button calling key; returns the display.</summary>
		internal static TextBox Build(Form form, string[][] rows, EventHandler key, EventHandler ok)
		{
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.Font = new Font(FontFamily.GenericSansSerif, 14F);
			int width = 2 * KEY;
			for (int r = 0; r < rows.Length; r++)
				for (int c = 0; c < rows[r].Length; c++)
				{
					Button button = new Button();
					button.Text = rows[r][c];
					button.Bounds = new Rectangle(8 + c * KEY, 56 + r * KEY, KEY - 4, KEY - 4);
					button.TabStop = false;
					button.Click += key;
					form.Controls.Add(button);
					width = Math.Max(width, (c + 1) * KEY);
				}
			TextBox display = new TextBox();
			display.Bounds = new Rectangle(8, 8, width - 4, 40);
			Button btnOk = new Button();
			btnOk.Text = "OK";
			btnOk.Bounds = new Rectangle(8, 56 + rows.Length * KEY, width / 2 - 4, KEY - 4);
			btnOk.Click += ok;
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.Bounds = new Rectangle(8 + width / 2, btnOk.Top, width / 2 - 4, KEY - 4);
			btnCancel.DialogResult = DialogResult.Cancel;
			form.Controls.AddRange(new Control[] { display, btnOk, btnCancel });
			form.AcceptButton = btnOk;
			form.CancelButton = btnCancel;
			form.ClientSize = new Size(width + 12, btnOk.Bottom + 8);
			return display;
		}

		/// <summary>"Clr" clears the display, "&lt;-" deletes the character before the caret, any other text is typed.</summary>
		internal static void Type(TextBox display, string key)
		{
			if (key == "Clr")
				display.Clear();
			else if (key != "<-")
				display.SelectedText = key;
			else if (display.SelectionLength > 0)
				display.SelectedText = "";
			else if (display.SelectionStart > 0)
			{
				int caret = display.SelectionStart - 1;
				display.Text = display.Text.Remove(caret, 1);
				display.SelectionStart = caret;
			}
		}

		/// <summary>Selects the whole display when the keypad opens, so that the first key replaces it.</summary>
		internal static void Open(TextBox display, string text)
		{
			display.Text = text;
			display.Focus();
			display.SelectAll();
		}
	}
}
