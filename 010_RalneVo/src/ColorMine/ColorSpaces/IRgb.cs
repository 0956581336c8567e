/*
 * An RGB colour value: red, green and blue on the 0-255 scale.
 */
namespace ColorMine.ColorSpaces
{
    public interface IRgb
    {
        double R { get; set; }

        double G { get; set; }

        double B { get; set; }
    }
}
