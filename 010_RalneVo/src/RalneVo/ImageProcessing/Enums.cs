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
		Auto,
		Manual
	}
	
	public enum ColorCompareType
	{
		RGB,
		Euclidean,
		DE_CIE76,
		DE_CIE94
	}
}
