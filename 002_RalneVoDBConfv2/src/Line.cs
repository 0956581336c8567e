/*
 * Keeps a line's configuration: a few on/off flags plus a list of machines keyed by ID, read from
 * and written to DBConf.xml in the PrinefenIni.GetDirWsc() directory. The constructors first move
 * configuration files there from the system directory, so Load and Save use the moved copy. Load
 * rebuilds the machine list from each /line/machine node, and Save rebuilds the whole document
 * from the fields and each machine's GetNode output. Load and Save show errors in a message box
 * and return false instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using RalneVo.ClassLibraries;

namespace RalneVo.DBConf.v2
{
	public class Line
	{
		private int _version = 1;
		private int _release = 1;
		private MachineSortedList _machines;
		private bool _saveCompiled;
		private bool _saveFiveAxisIso;
		private bool _useImgTab;
		private bool _enableZ2;
		/// <summary>
		/// Starts true, but Load sets it to false when the tabVerticalPos attribute is missing, so
		/// this default holds only until a file is loaded.
		/// </summary>
		private bool _tabVertPos = true;
		private const string DBCONF_FILENAME = "DBConf.xml";

		private PrinefenLanguage _lang;

		public Line()
		{
			// Moves the main file and its "ng" and "na" companions from the system directory
			// before anything is read from the Wsc directory.
			ChangePathConfigFile("\\" + DBCONF_FILENAME);
			ChangePathConfigFile("\\" + DBCONF_FILENAME + "ng");
			ChangePathConfigFile("\\" + DBCONF_FILENAME + "na");

			_lang = new PrinefenLanguage();
			// The language is read from the moved "ng" file, so the move must run first; if the
			// file is missing, the language object is left as constructed.
			if (File.Exists(PrinefenIni.GetDirWsc() + "\\" + DBCONF_FILENAME + "ng"))
				_lang.OpenRead(PrinefenIni.GetDirWsc() + "\\" + DBCONF_FILENAME + "ng");
			_machines = new MachineSortedList();
		}

		public Line(PrinefenLanguage lang)
		{
			// Moves only the main file; the caller supplies the language, so the "ng" and "na"
			// companions are not moved here.
			ChangePathConfigFile("\\" + DBCONF_FILENAME);
			_lang = lang;
			_machines = new MachineSortedList();
		}

		public int Version
		{
			get{
				return _version;
			}
		}

		public int Release
		{
			get{
				return _release;
			}
		}

		public bool EnableZ2
		{
			get{
				return _enableZ2;
			}
			set{
				_enableZ2 = value;
			}
		}

		public bool SaveCompiled
		{
			get{
				return _saveCompiled;
			}
			set{
				_saveCompiled = value;
			}
		}

		public bool SaveFiveAxisIso
		{
			get{
				return _saveFiveAxisIso;
			}
			set{
				_saveFiveAxisIso = value;
			}
		}

		public bool DigSynVerticalTab
		{
			get
			{
				return _tabVertPos;
			}
			set
			{
				_tabVertPos = value;
			}
		}

		public bool UseTabImage
		{
			get{
				return _useImgTab;
			}
			set{
				_useImgTab = value;
			}
		}

		public MachineSortedList Machines
		{
			get{
				return _machines;
			}
		}

		public bool Load()
		{
			XmlDocument xmlDoc = new XmlDocument();

			// ------------------------------
			if (!File.Exists(PrinefenIni.GetDirWsc() + "\\" + DBCONF_FILENAME))
				return true;
			// ------------------------------
			//
			//                          Leggo il file di configurazione
			//
			// ------------------------------
			try{
				xmlDoc.Load(PrinefenIni.GetDirWsc() + "\\" + DBCONF_FILENAME);
				// Clearing comes after xmlDoc.Load, so a file that cannot be parsed leaves the
				// current machines in place.
				_machines.Clear();
                
				// version, release, saveCompiled and saveFiveAxisIso must be present; a missing
				// one throws here and is reported through the catch below.
				_version = Int32.Parse(xmlDoc.SelectSingleNode("/line").Attributes["version"].Value);
				_release = Int32.Parse(xmlDoc.SelectSingleNode("/line").Attributes["release"].Value);
				_saveCompiled = xmlDoc.SelectSingleNode("/line").Attributes["saveCompiled"].Value == "1";
				_saveFiveAxisIso = xmlDoc.SelectSingleNode("/line").Attributes["saveFiveAxisIso"].Value == "1";
				// Optional attributes fall back to false when absent; a flag is true only for the
				// exact value "1".
				if (xmlDoc.SelectSingleNode("/line").Attributes["tabVerticalPos"] != null)
					_tabVertPos = xmlDoc.SelectSingleNode("/line").Attributes["tabVerticalPos"].Value == "1";
				else
					_tabVertPos = false;

				if (xmlDoc.SelectSingleNode("/line").Attributes["useTabImg"] != null)
					_useImgTab = xmlDoc.SelectSingleNode("/line").Attributes["useTabImg"].Value == "1";
				else
					_useImgTab = false;

				if (xmlDoc.SelectSingleNode("/line").Attributes["enableZ2"] != null)
					_enableZ2 = xmlDoc.SelectSingleNode("/line").Attributes["enableZ2"].Value == "1";
				else
					_enableZ2 = false;

				foreach (XmlNode item in xmlDoc.SelectNodes("/line/machine"))
				{
					Machine machine = new Machine(_lang, this, item);
					_machines.Add(machine.ID, machine);
				}
			}
			catch (Exception ex){
				MessageBox.Show(ex.Message, "RalneVo.DBConf", MessageBoxButtons.OK, MessageBoxIcon.Error);
				xmlDoc = null;
				return false;
			}
			// ------------------------------
			xmlDoc = null;
			return true;
		}

		public bool Save()
		{
			XmlDocument xmlDoc;
			XmlNode xmlRoot;
			XmlNode xmlNode;
			
			// ------------------------------
			//
            //
			//                          Salvo il file di configurazione
			//
            //
			// ------------------------------
			try{
				xmlDoc = new XmlDocument();
				xmlRoot = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				xmlDoc.AppendChild(xmlRoot);
				xmlRoot = xmlDoc.CreateElement("line");
				xmlDoc.AppendChild(xmlRoot);
				xmlNode = xmlDoc.CreateAttribute("version");
				xmlNode.Value = _version.ToString();
				xmlRoot.Attributes.Append((XmlAttribute) xmlNode);
				xmlNode = xmlDoc.CreateAttribute("release");
				// Each call raises Release by one before the file is written, e.g. a loaded
				// release of 4 is saved as 5.
				_release += 1;
				xmlNode.Value = _release.ToString();
				xmlRoot.Attributes.Append((XmlAttribute) xmlNode);
				xmlNode = xmlDoc.CreateAttribute("saveCompiled");
				// Writes "1" or "0", the values Load compares against.
				xmlNode.Value = (_saveCompiled == true? "1" : "0");
				xmlRoot.Attributes.Append((XmlAttribute) xmlNode);
				xmlNode = xmlDoc.CreateAttribute("enableZ2");
				xmlNode.Value = (_enableZ2 == true? "1" : "0");
				xmlRoot.Attributes.Append((XmlAttribute) xmlNode);
				xmlNode = xmlDoc.CreateAttribute("saveFiveAxisIso");
				xmlNode.Value = (_saveFiveAxisIso == true? "1" : "0");
				xmlRoot.Attributes.Append((XmlAttribute) xmlNode);
				xmlNode = xmlDoc.CreateAttribute("tabVerticalPos");
				xmlNode.Value = (_tabVertPos == true ? "1" : "0");
				xmlRoot.Attributes.Append((XmlAttribute)xmlNode);
				xmlNode = xmlDoc.CreateAttribute("useTabImg");
				xmlNode.Value = (_useImgTab == true ? "1" : "0");
				xmlRoot.Attributes.Append((XmlAttribute)xmlNode);
				foreach (Machine machine in _machines.Values)
					xmlRoot.AppendChild(machine.GetNode(xmlDoc));
				xmlDoc.Save(PrinefenIni.GetDirWsc() + "\\" + DBCONF_FILENAME);
			}
			catch (Exception ex){
				MessageBox.Show(ex.Message, "RalneVo.DBConf", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// ------------------------------
			return true;
		}

		public Machine AddMachine()
		{
			// No more than 32 machines; past that an exception is thrown instead of a message box.
			if (_machines.Count < 32)
			{
				Machine machine = new Machine(_lang, this);
				int machineID = 1;
				// Takes the smallest unused ID from 1 up, so with IDs 1, 2 and 4 in use the new
				// machine gets 3.
				while (_machines.ContainsKey(machineID))
				{
					machineID += 1;
				}
				machine.ID = machineID;
				_machines.Add(machineID, machine);
				return machine;
			}
			else
				throw new Exception("Can't add machine: MAX_MACHINES=" + 32);
		}

		public void RemoveMachine(Machine m)
		{
			_machines.RemoveAt(_machines.IndexOfValue(m));
		}

		public void UpdateLanguage()
		{
			foreach (Machine m in _machines.Values)
			{
				m.UpdateLanguage();
			}
		}

		/// <summary>
		/// filename is appended directly to both directory paths, so it must start with a
		/// backslash; nothing is done if the file already exists in the Wsc directory.
		/// </summary>
		public static void ChangePathConfigFile(string filename)
		{
			if (!File.Exists(PrinefenIni.GetDirWsc() + filename))
			{
				if (!Directory.Exists(PrinefenIni.GetDirWsc()))
					Directory.CreateDirectory(PrinefenIni.GetDirWsc());
				if (File.Exists(PrinefenIni.GetDirSystem() + filename))
				{
					// Copies with overwrite and then deletes the source, so the file ends up only
					// in the Wsc directory.
					File.Copy(PrinefenIni.GetDirSystem() + filename, PrinefenIni.GetDirWsc() + filename, true);
					File.Delete(PrinefenIni.GetDirSystem() + filename);
				}
			}
		}
	}
}
