/*
 * Example host of the preview library: a window with the programs panel (ProgramsPreview) on a
 * folder, whose floating preview (FilePreviewForm) shows the program selected in it, and a button
 * that opens the open-file dialog with preview (GLFileOpenPreview) on the same folder and shows
 * the chosen files. Start it from its output folder, which holds RalneVo.ini and LANGUAGE\:
 *   MONO_IOMAP=all xvfb-run -a mono GLStandardPreviewExample.exe [folder]
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalneVo.GLStandardPreview.v2;

namespace GLStandardPreviewExample
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");

			GLFileOpenPreview dialog = new GLFileOpenPreview();
			dialog.InitialDirectory = folder;
			dialog.Multiselect = true;

			Form form = new Form();
			form.Text = "Programs of " + folder;
			form.Width = 500;
			form.Height = 520;
			ProgramsPreview panel = new ProgramsPreview();
			panel.Dock = DockStyle.Fill;
			Label chosen = new Label();
			chosen.Dock = DockStyle.Bottom;
			Button open = new Button();
			open.Text = "Open...";
			open.Dock = DockStyle.Bottom;
			form.Controls.Add(panel);
			form.Controls.Add(chosen);
			form.Controls.Add(open);

			panel.InitialDirectory = folder;
			panel.GLPreviewObject = dialog;
			open.Click += delegate
			{
				if (dialog.ShowDialog() == DialogResult.OK)
					chosen.Text = string.Join("  ", dialog.FileNames);
			};
			form.FormClosed += delegate { panel.SaveSettings(); };
			Application.Run(form);
		}
	}
}
