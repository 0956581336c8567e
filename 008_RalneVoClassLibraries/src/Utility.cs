/*
 * Small services of the cell's programs: registry values with a default, and the dimensions and
 * global variables of a CNC program.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace RalneVo.ClassLibraries
{
	public enum measureUnit
	{
		mm,
		inch
	}

	/// <summary>The global variables of a CNC program, by name ("#1").</summary>
	public class VariableList : Dictionary<string, double>
	{
	}

	public static class Utility
	{
		/// <summary>The value as text, or def when the key is null or has no such value.</summary>
		public static string ReadReg(RegistryKey key, string name, string def)
		{
			object value = key == null ? null : key.GetValue(name);
			return value == null ? def : value.ToString();
		}

		/// <summary>
		/// Reads a CNC program: its type (the extension), its global variables (each "#n=value"
		/// word) with width, height and thickness in #1, #2, #3, the number of blocks (lines that are
		/// not empty) and its unit (inch when a G20 or G70 word is in it, else mm). The origin
		/// x1, y1, z1 is 0.
		/// </summary>
		public static void FileEvolutionInfo(string file, out string type, out double width, out double height, out double thickness,
			out double x1, out double y1, out double z1, out int blocks, out measureUnit unit, VariableList globals)
		{
			type = Path.GetExtension(file).TrimStart('.').ToUpperInvariant();
			x1 = y1 = z1 = 0;
			blocks = 0;
			unit = measureUnit.mm;
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length > 0)
					blocks++;
				foreach (string word in line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = word.Split('=');
					double value;
					if (word == "G20" || word == "G70")
						unit = measureUnit.inch;
					else if (parts.Length == 2 && parts[0].StartsWith("#")
						&& double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
						globals[parts[0]] = value;
				}
			}
			globals.TryGetValue("#1", out width);
			globals.TryGetValue("#2", out height);
			globals.TryGetValue("#3", out thickness);
		}
	}

	public static class Conversion
	{
		/// <summary>Reads a number written with '.' or ',' as the decimal separator.</summary>
		public static double StringToDouble(string text)
		{
			return double.Parse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}

	public static class BitUtils
	{
		public static bool IsBitSetInt32(int value, int bit)
		{
			return (value >> bit & 1) != 0;
		}
	}
}
