using System.Xml;

using RalneVo.ClassLibraries;

namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Class that defines a model of machine Variable.
	/// </summary>
	public class GplVariable : Device
	{
		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="lang">Language manager.</param>
        /// <param name="line">Line data.</param>
        /// <param name="machine">Machine data.</param>
        public GplVariable(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine) :
			base(lang, line, machine)
		{
			_name = "gplVariable";
		}
		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="lang">Language manager.</param>
        /// <param name="line">Line data.</param>
        /// <param name="machine">Machine data.</param>
        /// <param name="node">Node that contains all the structure.</param>
        public GplVariable(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine, XmlNode node)
			: base(lang, line, machine, node) { _name = "gplVariable"; }
	}
}
