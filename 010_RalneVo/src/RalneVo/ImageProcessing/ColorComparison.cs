/*
 * Decides whether two colors count as similar, using the strategy chosen by CompareType. The RGB
 * mode checks each channel against an inclusive band from Tolerance_RGB. The other modes measure a
 * distance in raw RGB or in Lab space and require it to be strictly below SingleTolerance. The
 * pointer-based comparers read three consecutive bytes per color, so callers can pass pointers
 * straight into locked bitmap memory. ToColorSpace and ToColor convert between RGB and Lab through
 * ColorMine's XYZ white reference.
 */
using System;
using System.Drawing;
using ColorMine.ColorSpaces;

namespace RalneVo.ImageProcessing
{
    public class ColorComparison
    {
        public double SingleTolerance
        {
            get;
            set;
        }

        public byte[] Tolerance_RGB
        {
            get;
            set;
        }

        public ColorCompareType CompareType
        {
            get;
            set;
        }

        public ColorComparison()
        {
            SingleTolerance = 5.0;
            Tolerance_RGB = new byte[3]
            {
                5,
                5,
                5
            };
        }

        /// <summary>
        /// Both pointers must address at least three readable bytes. Any CompareType outside the
        /// four handled values makes every pair compare as different.
        /// </summary>
        public unsafe bool CompareColor(byte* Rgb0, byte* Rgb1)
        {
            switch (CompareType)
            {
                case ColorCompareType.RGB:
                    return CompareRgb(Rgb0, Rgb1);
                case ColorCompareType.Euclidean:
                    return CompareEuclidean(Rgb0, Rgb1);
                case ColorCompareType.DE_CIE76:
                    return CompareCIE(Rgb0, Rgb1);
                case ColorCompareType.DE_CIE94:
                    return CompareDE2000(Rgb0, Rgb1);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Halves the lightness difference and divides the chroma difference by 2(1 + 0.045 C1). It
        /// divides the hue-angle difference, brought into [-pi, pi], by 2(1 + 0.015 C1), where C1 is
        /// the first color's chroma and hue is the two-argument arctangent of b and a in radians. It
        /// then tests the root of their squared sum.
        /// </summary>
        private unsafe bool CompareDE2000(byte* Rgb0, byte* Rgb1)
        {
            Rgb rgb = new Rgb(Rgb0[2], Rgb0[1], Rgb0[0]);
            Rgb rgb2 = new Rgb(Rgb1[2], Rgb1[1], Rgb1[0]);
            ILab lab = ToColorSpace(rgb);
            ILab lab2 = ToColorSpace(rgb2);
            double chroma1 = Math.Sqrt(lab.A * lab.A + lab.B * lab.B);
            double chroma2 = Math.Sqrt(lab2.A * lab2.A + lab2.B * lab2.B);
            double hue1 = Math.Atan2(lab.B, lab.A);
            double hue2 = Math.Atan2(lab2.B, lab2.A);
            double deltaL = (lab2.L - lab.L) / 2.0;
            double deltaC = (chroma2 - chroma1) / (2.0 * (1.0 + 0.045 * chroma1));
            double deltaH = Math.IEEERemainder(hue2 - hue1, 2.0 * Math.PI) / (2.0 * (1.0 + 0.015 * chroma1));
            return Math.Sqrt(Math.Pow(deltaL, 2.0) + Math.Pow(deltaC, 2.0) + Math.Pow(deltaH, 2.0)) < SingleTolerance;
        }

        private unsafe bool CompareCIE(byte* Rgb0, byte* Rgb1)
        {
            Rgb rgb = new Rgb(Rgb0[2], Rgb0[1], Rgb0[0]);
            Rgb rgb2 = new Rgb(Rgb1[2], Rgb1[1], Rgb1[0]);
            ILab lab = ToColorSpace(rgb);
            ILab lab2 = ToColorSpace(rgb2);
            return Math.Sqrt(Math.Pow(lab2.L - lab.L, 2.0) + Math.Pow(lab2.A - lab.A, 2.0) + Math.Pow(lab2.B - lab.B, 2.0)) < SingleTolerance;
        }

        /// <summary>
        /// Works on raw byte values. With the default tolerance of 5, a difference of (2,2,2) gives
        /// about 3.46 and matches, while (3,3,3) gives about 5.20 and does not.
        /// </summary>
        private unsafe bool CompareEuclidean(byte* Rgb0, byte* Rgb1)
        {
            return Math.Sqrt(Math.Pow(*Rgb1 - *Rgb0, 2.0) + Math.Pow(Rgb1[1] - Rgb0[1], 2.0) + Math.Pow(Rgb1[2] - Rgb0[2], 2.0)) < SingleTolerance;
        }

        private unsafe bool CompareRgb(byte* Rgb0, byte* Rgb1)
        {
            bool matches = true;
            for (byte b = 0; b < 3; b++)
            {
                // The byte operands are promoted to int, so the bounds may fall below 0 or above
                // 255 without wrapping. A reference of 250 with tolerance 5 accepts 245 through
                // 255.
                matches &= (Rgb0[b] >= Rgb1[b] - Tolerance_RGB[2 - b] && Rgb0[b] <= Rgb1[b] + Tolerance_RGB[2 - b]);
            }
            return matches;
        }

        /// <summary>
        /// Normalises each XYZ axis by the white reference and applies F. A color equal to the
        /// white reference gives F = 1 on every axis, hence L = 100 and a = b = 0. L is clamped so
        /// it is never negative.
        /// </summary>
        public ILab ToColorSpace(IRgb rgb)
        {
            Lab lab = new Lab();
            Xyz xyz = new Xyz();
            xyz.Initialize(rgb);
            IXyz whiteReference = ColorMine.ColorSpaces.Conversions.XyzConverter.WhiteReference;
            double fx = F(xyz.X / whiteReference.X);
            double fy = F(xyz.Y / whiteReference.Y);
            double fz = F(xyz.Z / whiteReference.Z);
            lab.L = Math.Max(0.0, 116.0 * fy - 16.0);
            lab.A = 500.0 * (fx - fy);
            lab.B = 200.0 * (fy - fz);
            return lab;
        }

        private static double F(double Val)
        {
            return (!(Val > 0.008856)) ? ((903.3 * Val + 16.0) / 116.0) : Fx(Val);
        }

        private static double Fx(double Val)
        {
            return Math.Pow(Val, 0.3333333333333333);
        }

        /// <summary>
        /// Inverts ToColorSpace through XYZ. The Y threshold equals 903.3 times 0.008856, so L =
        /// 100 gives exactly the white reference's Y.
        /// </summary>
        public IRgb ToColor(ILab lab)
        {
            double fy = (lab.L + 16.0) / 116.0;
            double fx = lab.A / 500.0 + fy;
            double fz = fy - lab.B / 200.0;
            IXyz whiteReference = ColorMine.ColorSpaces.Conversions.XyzConverter.WhiteReference;
            double fx3 = fx * fx * fx;
            double fz3 = fz * fz * fz;
            return new Xyz
            {
                X = whiteReference.X * ((fx3 > 0.008856) ? fx3 : ((fx - 16.0 / 116.0) / 7.787)),
                Y = whiteReference.Y * ((lab.L > 7.9996247999999985) ? Math.Pow((lab.L + 16.0) / 116.0, 3.0) : (lab.L / 903.3)),
                Z = whiteReference.Z * ((fz3 > 0.008856) ? fz3 : ((fz - 16.0 / 116.0) / 7.787))
            }.ToRgb();
        }

        public static bool CompareColorRGB(Color Clr, Color Ref, int[] Tolerance)
        {
            return ((Clr.R >= Ref.R - Tolerance[0] && Clr.R <= Ref.R + Tolerance[0]) ? 1 : 0) != 0 && ((Clr.G >= Ref.G - Tolerance[1] && Clr.G <= Ref.G + Tolerance[1]) ? 1 : 0) != 0 && ((Clr.B >= Ref.B - Tolerance[2] && Clr.B <= Ref.B + Tolerance[2]) ? 1 : 0) != 0;
        }

        public static Color AdjustBrightness(Color clr, float Value)
        {
            // Scales each channel by Value, clamps at 255 and truncates, keeping alpha: R = 200
            // becomes 255 at 1.5 and 100 at 0.5. A negative Value yields a negative channel, which
            // Color.FromArgb rejects with an exception.
            return Color.FromArgb((int)clr.A, (int)((clr.R * Value > 255f) ? 255f : (clr.R * Value)), (int)((clr.G * Value > 255f) ? 255f : (clr.G * Value)), (int)((clr.B * Value > 255f) ? 255f : (clr.B * Value)));
        }
    }
}
