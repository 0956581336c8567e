/*
 * The settings of the cell's programs: one ini file, RalneVo.ini, beside the running assembly, and
 * the data folders it names (relative to the current folder, ending with a separator; a folder
 * that does not exist is no error here, callers create what they need).
 * TpaIni is the same service under its older name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalneVo.ClassLibraries
{
	public static class PrinefenIni
	{
		const string DIRECTORY = "DIRECTORY";
		static string clientName = "";

		static string IniFile
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini"); }
		}

		/// <summary>The caller's name: its section holds the caller's DEBUG switch.</summary>
		public static void SetClientName(string name)
		{
			clientName = name;
		}

		/// <summary>True when [client] DEBUG is 1 or the options page made debug permanent.</summary>
		public static bool GetDebug()
		{
			return GetIniStringInSection(clientName, "DEBUG", "0") == "1"
				|| GetIniStringInSection("PRINEFEN", "APPCONFIG_PROFILE", "") == "DEBUG~PERMANENT_ON";
		}

		public static string GetDirSystem()		{ return GetIniStringInSection(DIRECTORY, "SYSTEM", ""); }
		public static string GetDirProduct()	{ return GetIniStringInSection(DIRECTORY, "PRODUCT", ""); }
		public static string GetDirTmp()		{ return GetIniStringInSection(DIRECTORY, "TMP", ""); }
		public static string GetDirLanguage()	{ return GetIniStringInSection(DIRECTORY, "LANGUAGE", ""); }
		public static string GetDirWsc()		{ return GetIniStringInSection(DIRECTORY, "WSC", ""); }
		public static string GetDirExe()		{ return GetIniStringInSection(DIRECTORY, "EXE", ""); }
		public static string GetDirBin()		{ return GetIniStringInSection(DIRECTORY, "BIN", ""); }
		public static string GetDirReport()		{ return GetIniStringInSection(DIRECTORY, "REPORT", ""); }
		internal static string GetDirConfig(int index)	{ return GetIniStringInSection(DIRECTORY, "CONFIG" + index, ""); }

		/// <summary>True when the PLC is the hardware board reached over the network.</summary>
		internal static bool IsClipperHW()
		{
			return GetIniStringInSection("CNCBOARD", "CLIPPERHW", "0") == "1";
		}

		/// <summary>True when the CNC software is 3.2 or later (IPC strings in UTF-8).</summary>
		internal static bool IsAlbatrosVer3p2()
		{
			return GetIniStringInSection("CNCBOARD", "ALBATROSVER3P2", "0") == "1";
		}

		/// <summary>True when the folder exists and can be listed.</summary>
		public static bool IsPathAccessible(string path)
		{
			try
			{
				Directory.GetFileSystemEntries(path);
				return true;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
		}

		public static int GetIniLongInSection(string section, string key, int def)
		{
			int value;
			return int.TryParse(GetIniStringInSection(section, key, def.ToString()), out value) ? value : def;
		}

		/// <summary>The value of key in section (names in any case), or def when either is missing.</summary>
		public static string GetIniStringInSection(string section, string key, string def)
		{
			if (!File.Exists(IniFile))
				return def;
			List<string> lines = new List<string>(File.ReadAllLines(IniFile));
			int end;
			int i = FindKey(lines, section, key, out end);
			return i < 0 ? def : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
		}

		/// <summary>Writes key=value into section, adding the key, the section or the file as needed.</summary>
		public static void PutIniStringInSection(string section, string key, string value)
		{
			List<string> lines = File.Exists(IniFile) ? new List<string>(File.ReadAllLines(IniFile)) : new List<string>();
			int end;
			int i = FindKey(lines, section, key, out end);
			if (i >= 0)
				lines[i] = key + "=" + value;
			else if (end >= 0)
				lines.Insert(end, key + "=" + value);
			else
				lines.AddRange(new string[] { "", "[" + section + "]", key + "=" + value });
			File.WriteAllLines(IniFile, lines.ToArray());
		}

		/// <summary>
		/// Line of key in section, or -1; end is the line after the section's last non-blank line
		/// (-1 when there is no such section).
		/// </summary>
		static int FindKey(List<string> lines, string section, string key, out int end)
		{
			end = -1;
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
					inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
				if (!inSection || line.Length == 0)
					continue;
				end = i + 1;
				int eq = line.IndexOf('=');
				if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
