/*
 * The settings of the cell's programs under their older name: every member hands on to PrinefenIni.
 */
namespace RalneVo.ClassLibraries
{
	public static class TpaIni
	{
		public static void SetClientName(string name)	{ PrinefenIni.SetClientName(name); }
		public static bool GetDebug()					{ return PrinefenIni.GetDebug(); }
		public static string GetDirSystem()				{ return PrinefenIni.GetDirSystem(); }
		public static string GetDirProduct()			{ return PrinefenIni.GetDirProduct(); }
		public static string GetDirTmp()				{ return PrinefenIni.GetDirTmp(); }
		public static string GetDirLanguage()			{ return PrinefenIni.GetDirLanguage(); }
		public static string GetDirWsc()				{ return PrinefenIni.GetDirWsc(); }
		public static string GetDirReport()				{ return PrinefenIni.GetDirReport(); }
		public static string GetDirConfig(int index)	{ return PrinefenIni.GetDirConfig(index); }
		public static bool IsClipperHW()				{ return PrinefenIni.IsClipperHW(); }
		public static bool IsAlbatrosVer3p2()			{ return PrinefenIni.IsAlbatrosVer3p2(); }

		public static string GetIniStringInSection(string section, string key, string def)
		{
			return PrinefenIni.GetIniStringInSection(section, key, def);
		}

		public static void PutIniStringInSection(string section, string key, string value)
		{
			PrinefenIni.PutIniStringInSection(section, key, value);
		}
	}
}
