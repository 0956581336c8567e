/*
 * Wraps registry reads and writes so that a missing key or value falls back to a default, and
 * stores booleans as 1 or 0.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using RalneVo.ClassLibraries;

namespace RalneVo.GLStandardPreview.v2
{
	public class RegistryAPI
	{
		public static string ReadReg(RegistryKey key,string name, string def)
		{
			if (key!=null && key.GetValue(name) != null)
				return key.GetValue(name).ToString();
			return def;
		}

		public static bool ReadRegBool(RegistryKey key,string name, bool def)
		{
			string def2;
			if(def) def2 = "1";
			else def2 = "0";
			// Only a stored "1" counts as true; any other stored value reads as false.
			if(ReadReg(key,name, def2 ) == "1")
				return true;
			return false;
		}
	
		public static void WriteRegBool(RegistryKey key, string name, bool val)
		{
			if(val) key.SetValue(name, 1);
			else key.SetValue(name, 0);
		}
	}
}
