/*
 * A message table: the texts of one language, read from an .xmlng file that holds the messages of
 * several languages:
 *   <messages>
 *     <message id="907" ENG="Open program" ITA="Apri programma" />
 *     <message id="password" ENG="Password" />
 *   </messages>
 * An id is a number or a symbolic key; each language is an attribute named by the code that
 * [LANGUAGE] LINGUA of the ini holds (ITA, ENG, FRA, DEU, HEB, CHS), read when the table is made
 * and when a file is opened. TpaLanguage is the same table under its older name: a value converts
 * to the other name and back to the same object.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace RalneVo.ClassLibraries
{
	public class PrinefenLanguage
	{
		/// <summary>Starts every text that no message answers for, e.g. "???907".</summary>
		const string NOT_FOUND = "???";

		Dictionary<string, string> messages = new Dictionary<string, string>();
		string language;
		internal TpaLanguage tpa;

		public PrinefenLanguage()
		{
			language = CurrentLanguage();
		}

		static string CurrentLanguage()
		{
			return PrinefenIni.GetIniStringInSection("LANGUAGE", "LINGUA", "ENG").ToUpperInvariant();
		}

		/// <summary>
		/// Loads the messages of the current language from a full path, or from a bare module name
		/// ("GLPreview") in the language folder. A missing file leaves the table empty.
		/// </summary>
		public void OpenRead(string file)
		{
			if (file.IndexOf('\\') < 0 && file.IndexOf('/') < 0)
				file = PrinefenIni.GetDirLanguage() + file + ".xmlng";
			language = CurrentLanguage();
			messages.Clear();
			if (!File.Exists(file))
				return;
			XmlDocument doc = new XmlDocument();
			using (FileStream stream = File.OpenRead(file))
				doc.Load(stream);
			foreach (XmlElement message in doc.DocumentElement.SelectNodes("message"))
				if (message.HasAttribute(language))
					messages[message.GetAttribute("id")] = message.GetAttribute(language);
		}

		public string GetLanguageISO()
		{
			return language;
		}

		public string GetMessage(int id)
		{
			string text;
			return messages.TryGetValue(id.ToString(), out text) ? text : NOT_FOUND + id;
		}

		/// <summary>
		/// "!nnn default": message nnn, else the default text after the digits (else as GetMessage(nnn));
		/// any other text: the message with that key, else the text unchanged.
		/// </summary>
		public string GetMessage(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			int digits = 1;
			while (text[0] == '!' && digits < text.Length && text[digits] >= '0' && text[digits] <= '9')
				digits++;
			string message;
			if (digits > 1)
			{
				string id = text.Substring(1, digits - 1);
				string def = text.Substring(digits).TrimStart(' ');
				return messages.TryGetValue(id, out message) ? message : def.Length > 0 ? def : NOT_FOUND + id;
			}
			return messages.TryGetValue(text, out message) ? message : text;
		}

		public void ApplyMessagesToForm(Form form)
		{
			ApplyMessagesToControl(form);
		}

		/// <summary>Replaces the text of the control and of all the controls inside it with its message.</summary>
		internal void ApplyMessagesToControl(Control control)
		{
			string text = GetMessage(control.Text);
			if (text != control.Text)
				control.Text = text;
			foreach (Control child in control.Controls)
				ApplyMessagesToControl(child);
		}

		public static implicit operator TpaLanguage(PrinefenLanguage lang)
		{
			return lang == null ? null : lang.tpa ?? new TpaLanguage(lang);
		}
	}
}
