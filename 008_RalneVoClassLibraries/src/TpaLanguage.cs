/*
 * The message table under its older name: every member hands on to the one PrinefenLanguage it
 * stands for, and the value converts to that PrinefenLanguage and back to the same object.
 */
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	public class TpaLanguage
	{
		readonly PrinefenLanguage lang;

		public TpaLanguage() : this(new PrinefenLanguage())
		{
		}

		internal TpaLanguage(PrinefenLanguage lang)
		{
			this.lang = lang;
			lang.tpa = this;
		}

		/// <summary>Set by the designer on the tables it hands to the pages.</summary>
		public bool ModifyAllLanguage { get; set; }

		public void OpenRead(string file)					{ lang.OpenRead(file); }
		public string GetMessage(int id)					{ return lang.GetMessage(id); }
		public string GetMessage(string text)				{ return lang.GetMessage(text); }
		public void ApplyMessagesToForm(Form form)			{ lang.ApplyMessagesToForm(form); }
		public void ApplyMessagesToControl(Control control)	{ lang.ApplyMessagesToControl(control); }

		public static implicit operator PrinefenLanguage(TpaLanguage lang)
		{
			return lang == null ? null : lang.lang;
		}
	}
}
