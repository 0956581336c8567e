/*
 * Options selecting flood fill strategy, activation mode and color distance formula.
 */
namespace RalneVo.ImageProcessing
{
	public enum FloodFillStyle
	{
		Linear,
		Queue,
		Recursive
	}
	
	public enum FloodApplication
	{
		Disable,
		Disabled = Disable,
		Auto,
		Manual
	}
	
	public enum ColorCompareType
	{
		RGB,
		Euclidean,
		/// <summary>
		/// Same value as Euclidean.
		/// </summary>
		RGB_3d = Euclidean,
		DE_CIE76,
		DE_CIE94
	}
}
