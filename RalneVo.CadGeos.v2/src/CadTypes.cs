/*
 * Geometry entities of the CAD kernel, as the profile library (014) and RoboPaint's shape code (004)
 * use them: value types with public lower-case fields, copied on assignment, stored boxed in
 * ArrayLists and matched with "is". Coordinates are in mm.
 */
namespace RalneVo.CadGeos.v2
{
	public struct CAD_PNT2D
	{
		public double x;
		public double y;

		public CAD_PNT2D(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>True when pnt is no farther than tol from this point.</summary>
		public bool PntEQPnt(CAD_PNT2D pnt, double tol)
		{
			return CadGeo.GeoDistancePntToPnt(this, pnt) <= tol;
		}
	}

	public struct CAD_PNT3D
	{
		public double x;
		public double y;
		public double z;

		public CAD_PNT3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public CAD_PNT3D(CAD_PNT3D copyFrom)
		{
			x = copyFrom.x;
			y = copyFrom.y;
			z = copyFrom.z;
		}

		/// <summary>True when pnt is no farther than tol from this point (in space).</summary>
		public bool PntEQPnt(CAD_PNT3D pnt, double tol)
		{
			return CadPnt.PntEQPnt(this, pnt, tol);
		}
	}

	public struct CAD_LINE2D
	{
		public CAD_PNT2D p1;
		public CAD_PNT2D p2;

		public CAD_LINE2D(double x1, double y1, double x2, double y2)
		{
			p1 = new CAD_PNT2D(x1, y1);
			p2 = new CAD_PNT2D(x2, y2);
		}

		public CAD_LINE2D(CAD_PNT2D p1, CAD_PNT2D p2)
		{
			this.p1 = p1;
			this.p2 = p2;
		}
	}

	public struct CAD_LINE3D
	{
		public CAD_PNT3D p1;
		public CAD_PNT3D p2;

		public CAD_LINE3D(CAD_PNT3D p1, CAD_PNT3D p2)
		{
			this.p1 = p1;
			this.p2 = p2;
		}
	}

	/// <summary>
	/// Arc in the XY plane from sp to ep about the centre cp; sr is the sense of rotation:
	/// 1 counter-clockwise, 0 clockwise (1 - sr gives the other sense). Equal end points make
	/// a full circle.
	/// </summary>
	public struct CAD_ARC3D
	{
		public CAD_PNT3D sp;
		public CAD_PNT3D ep;
		public CAD_PNT3D cp;
		public short sr;

		public CAD_ARC3D(CAD_PNT3D sp, CAD_PNT3D ep, CAD_PNT3D cp, short sr)
		{
			this.sp = sp;
			this.ep = ep;
			this.cp = cp;
			this.sr = sr;
		}
	}

	/// <summary>
	/// Line a*x + b*y + c = 0 through a segment, with (a, b) the unit normal on the left of the
	/// direction p1 -> p2: the same segment taken the other way gives -a, -b, -c.
	/// </summary>
	public struct CAD_LINE
	{
		public double a;
		public double b;
		public double c;

		public CAD_LINE(CAD_PNT2D p1, CAD_PNT2D p2)
		{
			double len = CadGeo.GeoDistancePntToPnt(p1, p2);
			a = -(p2.y - p1.y) / len;
			b = (p2.x - p1.x) / len;
			c = -(a * p1.x + b * p1.y);
		}

		public CAD_LINE(CAD_LINE2D line) : this(line.p1, line.p2)
		{
		}
	}

	public enum CAD_PLANE
	{
		CAD_PLANE_XY,
		CAD_PLANE_3D,
	}

	/// <summary>Result of the intersection of two segments (CadPnt.PntIntLinLin).</summary>
	public enum CAD_RESOLTYPE
	{
		/// <summary>The segments have no point in common.</summary>
		NO_INT,
		/// <summary>The segments meet in one point, inside both or at an end.</summary>
		INT_END,
		/// <summary>The segments lie on one line and overlap along a stretch.</summary>
		INT_TOTAL,
		/// <summary>The segments lie on one line but have no point in common.</summary>
		VALUEONLINE,
	}
}
