/*
 * The licence check of the product's components. No licence is issued here: the check always
 * refuses. TpaLicense is the same check under its older name.
 */
using System.ComponentModel;

namespace RalneVo.ClassLibraries
{
	public static class PrinefenLicense
	{
		/// <summary>Refuses the licence of the component named productId: it always throws.</summary>
		public static void Validate(string productId)
		{
			throw new LicenseException(typeof(PrinefenLicense), null, "No licence for " + productId + ".");
		}
	}
}
