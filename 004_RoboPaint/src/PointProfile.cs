/*
 * Holds a point with a length and grid row and column indices, and can split the segment from a
 * previous point into evenly spaced points. Sorting uses X alone, in descending order, while
 * Equals compares both coordinates.
 */
using System;
using System.Collections.Generic;

namespace RoboPaint
{
    public class PointProfile : IEquatable<PointProfile>, IComparable<PointProfile>
    {
        public PointD Point;
        public double Length;
        private int _columnIndex;
        private int _rowIndex;

        public int RowIndex => _rowIndex;
        public int ColumnIndex => _columnIndex;

        public PointProfile()
        {
            Point = new PointD();

        }

        public PointProfile(double x, double y, double length, int columnIndex, int rowIndex)
        {
            Point = new PointD(x, y);
            Length = length;
            _columnIndex = columnIndex;
            _rowIndex = rowIndex;
        }

        /// <summary>
        /// Points lie every fragmentedLength along the offset from prev to Point, at fraction
        /// count/Length; for Length 10, step 3, prev (0,0) and Point (10,0) it yields (3,0), (6,0),
        /// (9,0), (10,0).
        /// </summary>
        public List<PointD> Fragmented(PointD prev, double fragmentedLength)
        {
            double count = fragmentedLength;
            double diffx = Point.X - prev.X;
            double diffy = Point.Y - prev.Y;
            List<PointD> continuous = new List<PointD>();
            // When the step is not shorter than Length, the list holds only Point itself.
            if (fragmentedLength < Length)
            {
                int n = (int)(Length / fragmentedLength);
                for (int i = 0; i < n && count < Length; i++)
                {
                    continuous.Add(new PointD(prev.X + diffx * count / Length, prev.Y + diffy * count / Length));
                    count += fragmentedLength;
                    if (count > Length)
                        count = Length;
                }
            }
            continuous.Add(Point);
            return continuous;
        }

        /// <summary>
        /// Copies Point into a new PointD so the clone's coordinates can change independently.
        /// </summary>
        public PointProfile Clone()
        {
            return new PointProfile()
            {
                Length = Length,
                _columnIndex = _columnIndex,
                _rowIndex = _rowIndex,
                Point = new PointD(Point.X, Point.Y),
            };
        }

        public double DistanceFrom(PointProfile pointProfile)
        {
            return Point.DistanceFrom(pointProfile.Point);
        }

        /// <summary>
        /// A larger X sorts first: this returns -1 when the other point has a smaller X, and 0 for
        /// equal X whatever the Y.
        /// </summary>
        public int CompareTo(PointProfile other)
        {
            if (other == null)
                return 1;

            if (other.Point.X < Point.X)
                return -1;
            else if (other.Point.X > Point.X)
                return 1;
            return 0;
        }
        public bool Equals(PointProfile other)
        {
            return other.Point.X == Point.X && other.Point.Y == Point.Y;
        }
    }
}
