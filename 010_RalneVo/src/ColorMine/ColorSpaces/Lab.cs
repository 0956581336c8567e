/*
 * CIE L*a*b* colour value holding three doubles; ColorComparison computes it from XYZ and reads
 * it back for the colour distances.
 */
namespace ColorMine.ColorSpaces
{
    public class Lab : ILab
    {
        public double L { get; set; }

        public double A { get; set; }

        public double B { get; set; }
    }
}
