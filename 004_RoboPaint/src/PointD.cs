/*
 * A plain two-dimensional point with double coordinates, where DistanceFrom gives the Euclidean
 * distance, e.g. (0,0) to (3,4) gives 5.
 */
using System;

namespace RoboPaint
{
    public class PointD
    {
        public double X;
        public double Y;

        public PointD()
        {
            X = 0;
            Y = 0;
        }

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double DistanceFrom(PointD point)
        {
            double diffX = point.X - X;
            double diffY = point.Y - Y;
            return Math.Sqrt(diffX * diffX + diffY * diffY);
        }

    }
}
