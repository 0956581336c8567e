/*
 * Contract for measuring how far apart two colors are, returned as a double.
 */
namespace ColorMine.ColorSpaces.Comparisons
{
	public interface IColorSpaceComparison
	{
		double Compare(IColorSpace color1, IColorSpace color2);
	}
}
