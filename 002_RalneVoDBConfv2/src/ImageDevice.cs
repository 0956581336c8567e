using RalneVo.ClassLibraries;
using System.Xml;

namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Class that defines a user device.
	/// The difference with others devices are that has n states instead of two.
	/// </summary>
	public class ImageDevice : Device
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="lang">Language manager.</param>
		/// <param name="line">Line data.</param>
		/// <param name="machine">Machine data.</param>
		public ImageDevice(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine) :
			base(lang, line, machine)
		{
			_name = "imageDevice";
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="lang">Language manager.</param>
		/// <param name="line">Line data.</param>
		/// <param name="machine">Machine data.</param>
		/// <param name="node">Node that contains all the structure.</param>
		public ImageDevice(RalneVo.ClassLibraries.PrinefenLanguage lang, Line line, Machine machine, XmlNode node)
			: base(lang, line, machine, node) { _name = "imageDevice"; }
	}
}
