using System;
using RalneVo.PrinefenMath;
using RalneVo.TpaMath;
using Xunit;
using Arc = RalneVo.PrinefenMath.Arc;
using Point2D = RalneVo.PrinefenMath.Point2D;

namespace RoboPaint.Tests.Geometry
{
    public class PrinefenMathTests
    {
        [Fact]
        public void Arc_FromThreePoints_FindsCentreSenseAndLength()
        {
            Arc arc = new Arc(new Point2D(15, 5), new Point2D(5, 15), new Point2D(-5, 5));
            Assert.Equal(5, arc.CenterPoint.X, 9);
            Assert.Equal(5, arc.CenterPoint.Y, 9);
            Assert.Equal(10, arc.Radius, 9);
            Assert.True(arc.Ccw);
            Assert.Equal(10 * Math.PI, arc.Length, 9);
            Assert.Equal(15, arc.MiddlePoint.Y, 9);

            // the same points taken the other way round go clockwise
            Arc back = new Arc(new Point2D(-5, 5), new Point2D(5, 15), new Point2D(15, 5));
            Assert.False(back.Ccw);
            Assert.Equal(10 * Math.PI, back.Length, 9);

            // moving the final point changes the measures
            back.FinalPoint = new Point2D(5, 15);
            Assert.Equal(5 * Math.PI, back.Length, 9);
        }

        [Fact]
        public void LinearMatrix_SolvesBySubstitutedColumnsOnClones()
        {
            // 2x + y - z = 8, -3x - y + 2z = -11, -2x + y + 2z = -3  ->  x = 2, y = 3, z = -1
            LinearMatrix system = new LinearMatrix(3, 3);
            double[,] a = { { 2, 1, -1 }, { -3, -1, 2 }, { -2, 1, 2 } };
            double[] b = { 8, -11, -3 };
            system._M = a;
            double det = system.Det;
            Assert.Equal(-1, det, 9);

            double[] solution = new double[3];
            for (int col = 0; col < 3; col++)
            {
                LinearMatrix substituted = system.Clone();
                for (int row = 0; row < 3; row++)
                    substituted._M[row, col] = b[row];
                solution[col] = substituted.Det / det;
            }
            Assert.Equal(new double[] { 2, 3, -1 }, solution, new Tolerance());
            Assert.Equal(-1, system.Det, 9);

            LinearMatrix swapped = new LinearMatrix(2, 2);
            swapped._M = new double[,] { { 0, 2 }, { 3, 1 } };
            Assert.Equal(-6, swapped.Det, 9);

            // two equal rows give exactly zero
            LinearMatrix singular = new LinearMatrix(4, 4);
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    singular._M[row, col] = Math.Pow(row == 3 ? 2 : row + 1, 4 - col);
            Assert.Equal(0.0, singular.Det);
        }

        private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
            public int GetHashCode(double obj) { return 0; }
        }
    }
}
