/*
 * RGB to RGB conversion for ColorMine's Rgb: Initialize copies the channels of the given colour,
 * ToRgb hands back the value itself.
 */
namespace ColorMine.ColorSpaces.Conversions
{
    internal static class RgbConverter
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
