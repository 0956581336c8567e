using System;

namespace RalneVo.CadGeos.v2
{
	/// <summary>
	/// Point relations of the CAD kernel: intersection of segments, point on a segment or an arc,
	/// equal points. Tolerances are distances in mm.
	/// </summary>
	public static class CadPnt
	{
		// Distance within which a point lies on an arc (PntOnArc has no tolerance argument)
		private const double ARC_TOLERANCE = 0.01;

		/// <summary>
		/// Intersects the segments s1 and s2; pInt gets the common point (the first common end
		/// for segments on one line). An end within tol of the other segment counts as on it.
		/// </summary>
		public static CAD_RESOLTYPE PntIntLinLin(CAD_LINE2D s1, CAD_LINE2D s2, double tol, ref CAD_PNT2D pInt)
		{
			double d1x = s1.p2.x - s1.p1.x, d1y = s1.p2.y - s1.p1.y;
			double d2x = s2.p2.x - s2.p1.x, d2y = s2.p2.y - s2.p1.y;
			double len1 = Math.Sqrt(d1x * d1x + d1y * d1y);
			double len2 = Math.Sqrt(d2x * d2x + d2y * d2y);
			double den = d1x * d2y - d1y * d2x;
			double wx = s2.p1.x - s1.p1.x, wy = s2.p1.y - s1.p1.y;

			if (Math.Abs(den) > 1e-12 * len1 * len2)
			{
				// The lines cross in one point: t along s1, u along s2
				double t = (wx * d2y - wy * d2x) / den;
				double u = (wx * d1y - wy * d1x) / den;
				pInt = new CAD_PNT2D(s1.p1.x + t * d1x, s1.p1.y + t * d1y);
				if (t * len1 >= -tol && t * len1 <= len1 + tol && u * len2 >= -tol && u * len2 <= len2 + tol)
					return CAD_RESOLTYPE.INT_END;
				return CAD_RESOLTYPE.NO_INT;
			}

			// Parallel (or a segment of no length): the common points are the ends lying on the other segment
			CAD_PNT2D[] ends = { s2.p1, s2.p2, s1.p1, s1.p2 };
			CAD_LINE2D[] other = { s1, s1, s2, s2 };
			bool found = false;
			CAD_PNT2D first = new CAD_PNT2D();
			double overlap = 0;
			for (int i = 0; i < ends.Length; i++)
			{
				if (!PntInLin(other[i], ends[i], tol))
					continue;
				if (!found)
				{
					found = true;
					first = ends[i];
				}
				overlap = Math.Max(overlap, CadGeo.GeoDistancePntToPnt(first, ends[i]));
			}
			if (found)
			{
				pInt = first;
				return overlap > tol ? CAD_RESOLTYPE.INT_TOTAL : CAD_RESOLTYPE.INT_END;
			}
			if (len1 > 0 && Math.Abs(wx * d1y - wy * d1x) / len1 <= tol)
				return CAD_RESOLTYPE.VALUEONLINE;
			return CAD_RESOLTYPE.NO_INT;
		}

		/// <summary>True when pnt is no farther than tol from the segment line.</summary>
		public static bool PntInLin(CAD_LINE2D line, CAD_PNT2D pnt, double tol)
		{
			double dx = line.p2.x - line.p1.x, dy = line.p2.y - line.p1.y;
			double len2 = dx * dx + dy * dy;
			double t = len2 > 0 ? ((pnt.x - line.p1.x) * dx + (pnt.y - line.p1.y) * dy) / len2 : 0;
			t = Math.Max(0, Math.Min(1, t));
			return CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(line.p1.x + t * dx, line.p1.y + t * dy), pnt) <= tol;
		}

		/// <summary>True when pnt lies on the arc (in the XY plane), ends included.</summary>
		public static bool PntOnArc(CAD_ARC3D arc, CAD_PNT2D pnt)
		{
			CAD_PNT2D centre = new CAD_PNT2D(arc.cp.x, arc.cp.y);
			double radius = CadGeo.GeoDistancePntToPnt(centre, new CAD_PNT2D(arc.sp.x, arc.sp.y));
			if (Math.Abs(CadGeo.GeoDistancePntToPnt(centre, pnt) - radius) > ARC_TOLERANCE)
				return false;
			if (pnt.PntEQPnt(new CAD_PNT2D(arc.sp.x, arc.sp.y), ARC_TOLERANCE) ||
				pnt.PntEQPnt(new CAD_PNT2D(arc.ep.x, arc.ep.y), ARC_TOLERANCE))
				return true;
			double angle = Math.Atan2(pnt.y - arc.cp.y, pnt.x - arc.cp.x);
			return CadGeo.SweptAngle(arc, angle) <= CadGeo.ArcAngle(arc);
		}

		/// <summary>True when p2 is no farther than tol from p1 (in space).</summary>
		public static bool PntEQPnt(CAD_PNT3D p1, CAD_PNT3D p2, double tol)
		{
			return CadGeo.GeoDistancePntToPnt(CAD_PLANE.CAD_PLANE_3D, p1, p2) <= tol;
		}
	}
}
