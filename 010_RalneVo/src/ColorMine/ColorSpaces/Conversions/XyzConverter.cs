/*
 * Converts between sRGB (0-255 a channel) and CIE XYZ under the D65 white reference, on the scale
 * where the white reference has Y = 100: the channels are linearised with the sRGB transfer
 * function and multiplied by the sRGB primaries' matrix, and back through the inverse matrix.
 */
namespace ColorMine.ColorSpaces.Conversions
{
    using System;

    public static class XyzConverter
    {
        private static readonly IXyz whiteReference = new Xyz(95.047, 100.0, 108.883);

        /// <summary>
        /// D65, 2° observer: the XYZ of RGB (255, 255, 255).
        /// </summary>
        public static IXyz WhiteReference
        {
            get { return whiteReference; }
        }

        public static void ToColorSpace(IRgb color, IXyz item)
        {
            double r = ToLinear(color.R / 255.0) * 100.0;
            double g = ToLinear(color.G / 255.0) * 100.0;
            double b = ToLinear(color.B / 255.0) * 100.0;
            item.X = r * 0.4124 + g * 0.3576 + b * 0.1805;
            item.Y = r * 0.2126 + g * 0.7152 + b * 0.0722;
            item.Z = r * 0.0193 + g * 0.1192 + b * 0.9505;
        }

        public static IRgb ToColor(IXyz item)
        {
            double x = item.X / 100.0;
            double y = item.Y / 100.0;
            double z = item.Z / 100.0;
            double r = x * 3.2406 + y * -1.5372 + z * -0.4986;
            double g = x * -0.9689 + y * 1.8758 + z * 0.0415;
            double b = x * 0.0557 + y * -0.2040 + z * 1.0570;
            return new Rgb(FromLinear(r) * 255.0, FromLinear(g) * 255.0, FromLinear(b) * 255.0);
        }

        private static double ToLinear(double channel)
        {
            return channel > 0.04045 ? Math.Pow((channel + 0.055) / 1.055, 2.4) : channel / 12.92;
        }

        private static double FromLinear(double channel)
        {
            return channel > 0.0031308 ? 1.055 * Math.Pow(channel, 1 / 2.4) - 0.055 : 12.92 * channel;
        }
    }
}
