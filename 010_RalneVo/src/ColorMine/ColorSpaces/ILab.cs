/*
 * A CIE L*a*b* colour value: lightness L (0-100) and the opponent axes a and b.
 */
namespace ColorMine.ColorSpaces
{
    public interface ILab
    {
        double L { get; set; }

        double A { get; set; }

        double B { get; set; }
    }
}
