/*
 * Stand-in for the product's OpenGL program preview (RalneVo.CadPreview.v2.CadPreview), which
 * compiles a CNC or DXF program and draws it in 3-D. The renderer and its compiler are not rebuilt:
 * this control only keeps what it is given, accepts every program without compiling it, reads no
 * header fields, and shows the name of the program it was given on a plain background.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalneVo.CadPanelDraw.v2;

namespace RalneVo.CadPreview.v2
{
	public enum enOnOff
	{
		stOff,
		stOn
	}

	public class CadPreview : Control
	{
		public enViewMode ViewMode { get; set; }

		public enOnOff EnableDisplayList { get; set; }

		public void UpdateAll(string settings, string settingsRun)
		{
		}

		public void InitMode(string settings, string settingsRun)
		{
		}

		/// <summary>Takes the program to show; 0 (no compiler error), msg unchanged.</summary>
		public int Compute(string file, string p1, string p2, string p3, string p4, string p5,
			string p6, string p7, string p8, string p9, string p10, ref string msg)
		{
			Text = Path.GetFileName(file);
			Invalidate();
			return 0;
		}

		/// <summary>Reads no header: every field stays as it is.</summary>
		public void ReadDataField(string file, ref string settingRun, ref string comment, ref string p1,
			ref string p2, ref string p3, ref string p4, ref string p5, ref string p6, ref string p7,
			ref string p8, ref string p9, ref string msg)
		{
		}

		public void Clear()
		{
			Text = "";
			Invalidate();
		}

		public void SetAngleRotorner(double x, double y, double z)
		{
		}

		public void ZoomAll()
		{
		}

		public void Redraw()
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.Black);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Color.White,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
