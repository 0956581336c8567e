/*
 * Pairs a PointD position with a numeric Avalue and a Close flag, and measures the distance
 * between two such entries through their positions.
 */
namespace RoboPaint
{
    public class PointEdge
    {
        public PointD PointXY;
        public double Avalue;
        public bool Close;

        public PointEdge()
        {
            PointXY = new PointD();
            PointXY.X = 0;
            PointXY.Y = 0;
        }

        public PointEdge(double x, double y)
        {
            PointXY = new PointD();
            PointXY.X = x;
            PointXY.Y = y;
        }
        public PointEdge(double x, double y, double a)
        {
            PointXY = new PointD();
            PointXY.X = x;
            PointXY.Y = y;
            Avalue = a;
        }
        /// <summary>
        /// Stores the given PointD itself rather than a copy, so later changes made through pnt
        /// show up here too.
        /// </summary>
        public PointEdge(PointD pnt, double a)
        {
            PointXY = pnt;
            Avalue = a;
        }

        public double DistanceFrom(PointEdge pointProfile)
        {
            return PointXY.DistanceFrom(pointProfile.PointXY);
        }
    }
}
