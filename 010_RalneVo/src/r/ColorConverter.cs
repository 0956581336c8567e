/*
 * RGB to RGB conversion for ColorMine's Rgb: Initialize copies the channels of the given colour,
 * ToRgb hands back the value itself.
 */
namespace r
{
    using ColorMine.ColorSpaces;

    internal static class ColorConverter
    {
        internal static void ToColorSpace(IRgb color, Rgb item)
        {
            item.R = color.R;
            item.G = color.G;
            item.B = color.B;
        }

        internal static IRgb ToColor(Rgb item)
        {
            return item;
        }
    }
}
