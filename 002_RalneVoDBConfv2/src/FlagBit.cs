using System.Xml;

using RalneVo.ClassLibraries;

namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Class that defines a model of machine flag bit.
	/// </summary>
	public class FlagBit : Device
	{
		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="lang">Language manager.</param>
        /// <param name="line">Line data.</param>
        /// <param name="machine">Machine data.</param>
        internal FlagBit(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine) :
			base(lang, line, machine)
		{
			_name = "flagBit";
		}
		/// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="lang">Language manager.</param>
        /// <param name="line">Line data.</param>
        /// <param name="machine">Machine data.</param>
        /// <param name="node">Node that contains all the structure.</param>
        internal FlagBit(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine, XmlNode node)
			: base(lang, line, machine, node) { _name = "flagBit"; }
	}
}
