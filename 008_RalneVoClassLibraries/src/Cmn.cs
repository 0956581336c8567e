/*
 * Shared pieces of the cell's programs: bit tests on masks, and the attribute names of the
 * editor's default settings in the configuration xml.
 */
namespace RalneVo.ClassLibraries.Cmn
{
	public static class BitExtensions
	{
		public static bool IsBitSetUInt32(this uint value, int bit)
		{
			return (value >> bit & 1) != 0;
		}

		public static uint SetBitUInt32(this uint value, int bit)
		{
			return value | 1u << bit;
		}
	}

	public static class XmlSetting
	{
		public const string attLineValue = "LineValue";
		public const string attDefaultWidth = "DefaultWidth";
		public const string attDefaultHeight = "DefaultHeight";
	}
}
