/*
 * Contract for a color model whose components live in Ordinals, built from RGB and convertible
 * back to RGB or to another model.
 */
namespace ColorMine.ColorSpaces
{
    public interface IColorSpace
    {
        void Initialize(IRgb rgb);

        IRgb ToRgb();

        T To<T>() where T : IColorSpace, new();

        double Compare(IColorSpace other, Comparisons.IColorSpaceComparison comparison);

        double[] Ordinals { get; set; }
    }
}
