/*
 * Example of the part of the synoptic library that the painting cell's program does not use: the
 * full machine synoptic. It loads the line configuration shipped in WSC\DBConf.xml (texts in
 * WSC\DBConf.xmlng) and shows a page for each enabled machine, with its axes, message rows and
 * digital synoptic, talking to the controller over its module's IPC channels. Start it from its
 * output folder (see the README).
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;

namespace SynopticExample
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// the synoptic writes its IPC logs and the month's error file there
			Directory.CreateDirectory(PrinefenIni.GetDirTmp());
			Directory.CreateDirectory(PrinefenIni.GetDirReport());
			Line line = new Line();
			if (!line.Load())
				return;
			PrinefenLanguage lang = new PrinefenLanguage();
			RalneVo.Synoptic.v2.Synoptic synoptic = new RalneVo.Synoptic.v2.Synoptic();
			synoptic.Dock = DockStyle.Fill;
			synoptic.Init(line, lang, lang, 1);
			Form form = new Form();
			form.Text = "Synoptic";
			form.ClientSize = new Size(1000, 400);
			form.Controls.Add(synoptic);
			Application.Run(form);
		}
	}
}
