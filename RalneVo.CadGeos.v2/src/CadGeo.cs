using System;

namespace RalneVo.CadGeos.v2
{
	/// <summary>
	/// Measures of the CAD kernel: distances and lengths in mm.
	/// </summary>
	public static class CadGeo
	{
		public static double GeoDistancePntToPnt(CAD_PNT2D p1, CAD_PNT2D p2)
		{
			double dx = p2.x - p1.x, dy = p2.y - p1.y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>Distance in the XY plane (CAD_PLANE_XY) or in space (CAD_PLANE_3D).</summary>
		public static double GeoDistancePntToPnt(CAD_PLANE plane, CAD_PNT3D p1, CAD_PNT3D p2)
		{
			double dx = p2.x - p1.x, dy = p2.y - p1.y;
			double dz = plane == CAD_PLANE.CAD_PLANE_3D ? p2.z - p1.z : 0;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		public static double GeoLengthLin(CAD_PLANE plane, CAD_LINE3D line)
		{
			return GeoDistancePntToPnt(plane, line.p1, line.p2);
		}

		/// <summary>Length of the arc in its plane: radius times the angle it sweeps.</summary>
		public static double GeoLengthArcPlane(CAD_ARC3D arc)
		{
			return GeoDistancePntToPnt(CAD_PLANE.CAD_PLANE_XY, arc.cp, arc.sp) * ArcAngle(arc);
		}

		// Angle swept from the start of the arc to the polar angle given, in the arc's sense: [0, 2 pi)
		internal static double SweptAngle(CAD_ARC3D arc, double angle)
		{
			double swept = angle - Math.Atan2(arc.sp.y - arc.cp.y, arc.sp.x - arc.cp.x);
			if (arc.sr == 0)
				swept = -swept;
			while (swept < 0)
				swept += 2 * Math.PI;
			while (swept >= 2 * Math.PI)
				swept -= 2 * Math.PI;
			return swept;
		}

		// Angle swept by the whole arc: a full turn when its ends coincide
		internal static double ArcAngle(CAD_ARC3D arc)
		{
			if (GeoDistancePntToPnt(CAD_PLANE.CAD_PLANE_XY, arc.sp, arc.ep) < 1e-9)
				return 2 * Math.PI;
			return SweptAngle(arc, Math.Atan2(arc.ep.y - arc.cp.y, arc.ep.x - arc.cp.x));
		}
	}
}
