/*
 * The product's maths library under its name RalneVo.TpaMath (the other name, RalneVo.PrinefenMath,
 * is the same library: its points and vector derive from these, so its values are taken wherever
 * these are asked for; its Arc holds the arc geometry and TpaMath.Arc hands on to it).
 * Angles are in radians unless a name says degrees.
 */
using System;

namespace RalneVo.TpaMath
{
	public class Point3D
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public Point3D()
		{
		}

		public Point3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public Point3D(Point3D copyFrom) : this(copyFrom.X, copyFrom.Y, copyFrom.Z)
		{
		}

		public double DistanceFromPoint(Point3D p)
		{
			return Math.Sqrt(Math.Pow(p.X - X, 2) + Math.Pow(p.Y - Y, 2) + Math.Pow(p.Z - Z, 2));
		}

		public override string ToString()
		{
			return "X=" + X + ";Y=" + Y + ";Z=" + Z;
		}
	}

	public class Point2D
	{
		public double X { get; set; }
		public double Y { get; set; }

		public Point2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>The point's projection on the XY plane.</summary>
		public Point2D(Point3D p) : this(p.X, p.Y)
		{
		}

		public double DistanceFromPoint(Point2D p)
		{
			return DistanceFromPoint(this, p);
		}

		public static double DistanceFromPoint(Point2D p1, Point2D p2)
		{
			return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
		}

		/// <summary>The point of the line through a and b whose X is x.</summary>
		public static Point2D GetPointHavingXCoordinate(Point2D a, Point2D b, double x)
		{
			return new Point2D(x, a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X));
		}
	}

	public class Vector3D
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }

		public Vector3D()
		{
		}

		/// <summary>The vector that goes from one point to the other.</summary>
		public Vector3D(Point3D from, Point3D to)
		{
			X = to.X - from.X;
			Y = to.Y - from.Y;
			Z = to.Z - from.Z;
		}

		/// <summary>Makes this vector one long; a vector of no length stays as it is.</summary>
		public void Normalize()
		{
			double length = Math.Sqrt(X * X + Y * Y + Z * Z);
			if (length == 0)
				return;
			X /= length;
			Y /= length;
			Z /= length;
		}
	}

	public static class Angle
	{
		public static double DegreesToRadian(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		public static double RadianToDegrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}
	}

	/// <summary>The arc of RalneVo.PrinefenMath under this name.</summary>
	public struct Arc
	{
		private PrinefenMath.Arc _arc;

		public Arc(Point2D start, Point2D end, Point2D centre, bool ccw)
		{
			_arc = new PrinefenMath.Arc(new PrinefenMath.Point2D(start), new PrinefenMath.Point2D(end), new PrinefenMath.Point2D(centre), ccw);
		}

		public Point2D FinalPoint
		{
			set { _arc.FinalPoint = new PrinefenMath.Point2D(value); }
		}

		public double FinalAngle { get { return _arc.FinalAngle; } }
		public double Length { get { return _arc.Length; } }
	}

	/// <summary>Matrix of doubles, _M[row, column].</summary>
	public class LinearMatrix
	{
		public double[,] _M;

		public LinearMatrix(int rows, int cols)
		{
			_M = new double[rows, cols];
		}

		/// <summary>Determinant of the (square) matrix, by Gaussian elimination on a copy.</summary>
		public double Det
		{
			get
			{
				int n = _M.GetLength(0);
				double[,] m = (double[,])_M.Clone();
				double det = 1.0;
				for (int col = 0; col < n; col++)
				{
					int pivot = col;
					for (int row = col + 1; row < n; row++)
						if (Math.Abs(m[row, col]) > Math.Abs(m[pivot, col]))
							pivot = row;
					if (m[pivot, col] == 0)
						return 0;
					if (pivot != col)
					{
						for (int k = 0; k < n; k++)
						{
							double t = m[col, k];
							m[col, k] = m[pivot, k];
							m[pivot, k] = t;
						}
						det = -det;
					}
					det *= m[col, col];
					for (int row = col + 1; row < n; row++)
					{
						double factor = m[row, col] / m[col, col];
						for (int k = col; k < n; k++)
							m[row, k] -= factor * m[col, k];
					}
				}
				return det;
			}
		}

		/// <summary>A copy with its own values.</summary>
		public LinearMatrix Clone()
		{
			LinearMatrix copy = new LinearMatrix(_M.GetLength(0), _M.GetLength(1));
			copy._M = (double[,])_M.Clone();
			return copy;
		}
	}
}
