using Curves;
using Xunit;

namespace RoboPaint.Tests.ImageProcessing
{
    /// <summary>The radius calibration of ImageCompare: y = a x^4 + b x^3 + c x^2 + d through four points.</summary>
    public class GeometryHelperTests
    {
        static double Quartic(double x)
        {
            return 0.5 * x * x * x * x - x * x * x + 2 * x * x + 3;
        }

        [Fact]
        public void TryFitQuartic_FitsTheCurveThroughFourPoints_AndRefusesWhatItCannotFit()
        {
            string error = null;
            Assert.True(GeometryHelper.TryFitQuartic(new double[] { 1, 2, 3, 4 }, new[] { Quartic(1), Quartic(2), Quartic(3), Quartic(4) }, ref error));
            Assert.Equal(Quartic(5), GeometryHelper.Evaluate(5), 6);
            Assert.Equal(Quartic(-2.5), GeometryHelper.Evaluate(-2.5), 6);

            // two equal x values: no solution, the last fit stays
            Assert.False(GeometryHelper.TryFitQuartic(new double[] { 1, 2, 2, 4 }, new double[] { 1, 2, 3, 4 }, ref error));
            Assert.Equal(Quartic(5), GeometryHelper.Evaluate(5), 6);
            Assert.False(GeometryHelper.TryFitQuartic(new double[] { 1, 2, 3, 4 }, new double[] { 1, 2, 3 }, ref error));
            Assert.False(GeometryHelper.TryFitQuartic(new double[] { 1, 2, 3 }, new double[] { 1, 2, 3, 4 }, ref error));
        }
    }
}
