/*
 * A CIE XYZ colour value, on the scale where the white reference has Y = 100.
 */
namespace ColorMine.ColorSpaces
{
    public interface IXyz
    {
        double X { get; set; }

        double Y { get; set; }

        double Z { get; set; }
    }
}
