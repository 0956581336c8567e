using System.Collections;

namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Summary description for CSingleProfile.
	/// </summary>
	public class SingleProfile
	{
		/// <summary>
		/// Contiene gli elementi del profilo
		/// </summary>
		public ArrayList ProfileElements = new ArrayList();


		/// <summary>
		/// Costruttore
		/// </summary>
		public SingleProfile()
		{
		}
	
	}
}
