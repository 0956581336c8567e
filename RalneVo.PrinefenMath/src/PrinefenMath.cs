/*
 * The product's maths library under its name RalneVo.PrinefenMath: the points and the vector are
 * those of RalneVo.TpaMath (derived from them, so a PrinefenMath value is a TpaMath value), Angle
 * hands on to TpaMath.Angle, and Arc holds the arc geometry for both names.
 */
using System;

namespace RalneVo.PrinefenMath
{
	public class Point3D : TpaMath.Point3D
	{
		public Point3D()
		{
		}

		public Point3D(double x, double y, double z) : base(x, y, z)
		{
		}

		public Point3D(TpaMath.Point3D copyFrom) : base(copyFrom)
		{
		}
	}

	public class Point2D : TpaMath.Point2D
	{
		public Point2D() : base(0, 0)
		{
		}

		public Point2D(double x, double y) : base(x, y)
		{
		}

		public Point2D(TpaMath.Point2D copyFrom) : base(copyFrom.X, copyFrom.Y)
		{
		}

		/// <summary>The point's projection on the XY plane.</summary>
		public Point2D(TpaMath.Point3D p) : base(p)
		{
		}
	}

	public class Vector3D : TpaMath.Vector3D
	{
		public Vector3D(TpaMath.Point3D from, TpaMath.Point3D to) : base(from, to)
		{
		}
	}

	public static class Angle
	{
		public static double DegreesToRadian(double degrees)
		{
			return TpaMath.Angle.DegreesToRadian(degrees);
		}

		public static double RadianToDegrees(double radians)
		{
			return TpaMath.Angle.RadianToDegrees(radians);
		}
	}

	/// <summary>
	/// Arc in the plane from InitialPoint to FinalPoint about CenterPoint, counter-clockwise when
	/// Ccw. A value type: a default Arc has no points yet and gets them through its setters. The
	/// measures follow the points as they are now; polar angles are in (-pi, pi].
	/// </summary>
	public struct Arc
	{
		public Point2D InitialPoint { get; set; }
		public Point2D FinalPoint { get; set; }
		public Point2D CenterPoint { get; set; }
		public bool Ccw { get; set; }

		public Arc(Arc copyFrom)
		{
			this = copyFrom;
		}

		public Arc(Point2D start, Point2D end, Point2D centre, bool ccw)
		{
			InitialPoint = start;
			FinalPoint = end;
			CenterPoint = centre;
			Ccw = ccw;
		}

		/// <summary>The arc from start through mid to end.</summary>
		public Arc(Point2D start, Point2D mid, Point2D end)
		{
			double sq1 = start.X * start.X + start.Y * start.Y;
			double sq2 = mid.X * mid.X + mid.Y * mid.Y;
			double sq3 = end.X * end.X + end.Y * end.Y;
			double d = 2 * (start.X * (mid.Y - end.Y) + mid.X * (end.Y - start.Y) + end.X * (start.Y - mid.Y));
			InitialPoint = start;
			FinalPoint = end;
			CenterPoint = new Point2D((sq1 * (mid.Y - end.Y) + sq2 * (end.Y - start.Y) + sq3 * (start.Y - mid.Y)) / d,
				(sq1 * (end.X - mid.X) + sq2 * (start.X - end.X) + sq3 * (mid.X - start.X)) / d);
			Ccw = (mid.X - start.X) * (end.Y - mid.Y) - (mid.Y - start.Y) * (end.X - mid.X) > 0;
		}

		public double Radius { get { return CenterPoint.DistanceFromPoint(InitialPoint); } }
		public double InitialAngle { get { return Math.Atan2(InitialPoint.Y - CenterPoint.Y, InitialPoint.X - CenterPoint.X); } }
		public double FinalAngle { get { return Math.Atan2(FinalPoint.Y - CenterPoint.Y, FinalPoint.X - CenterPoint.X); } }

		/// <summary>Angle swept from the initial to the final point in the arc's sense, [0, 2 pi).</summary>
		public double TotalAngle
		{
			get
			{
				double angle = Ccw ? FinalAngle - InitialAngle : InitialAngle - FinalAngle;
				return angle < 0 ? angle + 2 * Math.PI : angle;
			}
		}

		public double Length { get { return Radius * TotalAngle; } }

		/// <summary>Direction of the arc at its initial point.</summary>
		public double TanIn { get { return InitialAngle + (Ccw ? Math.PI / 2 : -Math.PI / 2); } }

		/// <summary>Direction of the arc at its final point.</summary>
		public double TanOut { get { return FinalAngle + (Ccw ? Math.PI / 2 : -Math.PI / 2); } }

		public Point2D MiddlePoint
		{
			get
			{
				double angle = InitialAngle + (Ccw ? TotalAngle : -TotalAngle) / 2;
				return new Point2D(CenterPoint.X + Radius * Math.Cos(angle), CenterPoint.Y + Radius * Math.Sin(angle));
			}
		}
	}
}
