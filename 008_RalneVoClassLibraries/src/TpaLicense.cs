/*
 * The licence check under its older name: it hands on to PrinefenLicense, which always refuses.
 */
namespace RalneVo.ClassLibraries
{
	public static class TpaLicense
	{
		public static void Validate(string productId)
		{
			PrinefenLicense.Validate(productId);
		}
	}
}
