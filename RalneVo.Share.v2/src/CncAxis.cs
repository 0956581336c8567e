/*
 * Values shared by the cell's libraries about the CNC axes. An axis type is the int that the
 * machine configuration keeps for each axis (DBConf Axis.Type): ROTATIVE is type 0, the axes
 * that the synoptic jogs with the axis control window; any other type gets the step window.
 */
namespace RalneVo.Share.v2
{
	public static class CncAxis
	{
		public static class AxisType
		{
			public const int ROTATIVE = 0;
		}
	}
}
