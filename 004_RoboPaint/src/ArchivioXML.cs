/*
 * Writes named parameters and colours as single XML elements and parses colours back. Each write
 * helper opens an element with the given name, writes one value and closes it, so the caller's
 * XmlWriter must be at a point where a child element is allowed. Colours are stored as "R;G;B"
 * text, which StringToColor reads back.
 */
using System;
using System.Runtime;
using System.Drawing;
using System.Xml;

namespace RoboPaint
{
	internal class ArchivioXML
	{


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteSinglePar(XmlWriter writer, string name, double value)
		{
			writer.WriteStartElement(name);
			writer.WriteValue(value);
			writer.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteSinglePar(XmlWriter writer, string name, bool value)
		{
			writer.WriteStartElement(name);
			// Booleans are stored as the numbers 1 or 0, not as true/false text.
			writer.WriteValue(value ? 1 : 0);
			writer.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteSinglePar(XmlWriter writer, string name, string value)
		{
			writer.WriteStartElement(name);
			writer.WriteValue(value);
			writer.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteColorElement(XmlWriter writer, string element, Color color)
		{
			writer.WriteStartElement(element);
			// Alpha is not written, so a half-transparent red becomes "255;0;0".
			writer.WriteString(ColorToString(color));
			writer.WriteEndElement();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteElement(XmlWriter writer, string element, string value)
		{
			writer.WriteStartElement(element);
			writer.WriteString(value);
			writer.WriteEndElement();
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color StringToColor(string s)
		{
			// With a limit of 3, any extra fields stay in the third part, so "1;2;3;4" makes
			// int.Parse fail on "3;4".
			string[] c = s.Split(new Char[] { ';' }, 3);

			// The three-argument FromArgb gives a fully opaque colour and throws if any component
			// is outside 0–255.
			return Color.FromArgb(int.Parse(c[0]), int.Parse(c[1]), int.Parse(c[2]));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string ColorToString(Color color)
		{
			return color.R + ";" + color.G + ";" + color.B;
		}
	}
}
