/*
 * Builds a chained path of line and arc elements, turns it into a list of output points and can
 * map those points onto a generatrice curve. A start point or a first element opens the chain.
 * Each later add must begin where the previous element ended, which _LastPoint tracks, and adds
 * the element's length to the running total. When a velocity-carrying element is appended, the
 * direction change at the joint is measured, and if it reaches MaxAngleContornature the previous
 * element is flagged as a stop. The GetMicroLin family copies each stored element, applies spacing
 * or cordal settings to the copy and joins their points, with only the first element emitting its
 * start point. WrapProfile and ProjectProfile take cordal-error points, fill A, then rewrite
 * coordinates and B point by point.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RalneVo.PrinefenMath;
using RalneVo.CadGeos.v2;

namespace RalneVo.ElabProfiles.v2
{
    public class Profile3D
	{
		/// <summary>
		/// Ordered elements of the chain. Each item implements ElemInterface and is cast back by
		/// its ElemType.
		/// </summary>
		ArrayList _MyProf;
		/// <summary>
		/// Sum of the added elements' lengths. Only the Add methods raise it, and EraseProfile
		/// resets it.
		/// </summary>
		double _MyProfyLength;

		double _Avalue;
		double _Bvalue;

        /// <summary>
        /// Chord tolerance used by WrapProfile and ProjectProfile when they generate points. The
        /// other generators take their own value or use each element's settings.
        /// </summary>
        double _cordalError = 0.001;
        public double CordalError { get { return _cordalError; } set { _cordalError = value; } }
		/// <summary>
		/// Joint angle limit in degrees. A direction change at or above it marks the previous
		/// velocity-carrying element as a stop. It is converted to radians at each check.
		/// </summary>
		double _maxAngleContornature = 20;
		public double MaxAngleContornature { get { return _maxAngleContornature; } set { _maxAngleContornature = value; } }

		/// <summary>
		/// End of the last element added, or the start point. Point-based Add methods begin the new
		/// element here.
		/// </summary>
		Point3D _LastPoint;

		/// <summary>
		/// True until a start point or a first element is given. Point-based adds return -1 while
		/// it is true.
		/// </summary>
		bool _EmptyProfile;
		public double ProfLength { get { return _MyProfyLength; } }
        public int Count { get { return _MyProf.Count; } }

		public Profile3D()
		{
			_MyProf = new ArrayList();
			_MyProfyLength = 0;
			_EmptyProfile = true;
		}

        /// <summary>
        /// Leaves _LastPoint in place but sets the empty flag again. A new start point must
        /// therefore be given before point-based adds succeed again.
        /// </summary>
        public virtual void EraseProfile()
		{
			_MyProf.Clear();
			_MyProfyLength = 0;
			_EmptyProfile = true;
		}

        /// <summary>
        /// Returns false and changes nothing if the chain is already open.
        /// </summary>
        public bool StartPointOfProfile(Point3D startPoint)
		{
			if (!_EmptyProfile)
			{
				return false;
			}
			_LastPoint = new Point3D(startPoint);
			_EmptyProfile = false;
			return true;
		}

        /// <summary>
        /// A and B are stored before the open check, so they are replaced even when the call
        /// returns false.
        /// </summary>
        public bool StartPointOfProfile(Point3D startPoint, double A, double B)
        {
            _Avalue = A;
            _Bvalue = B;

            if (!_EmptyProfile)
            {
                return false;
            }
            _LastPoint = new Point3D(startPoint);
            _EmptyProfile = false;
            return true;
        }

		/// <summary>
		/// On an empty chain any start is accepted and opens the chain. Otherwise the element's
		/// start must lie within 0.0001 of _LastPoint, or -1 is returned. The return value is the
		/// index from ArrayList.Add, equal to the element count before the add. No joint angle
		/// check is made here.
		/// </summary>
		public int AddLinear(Linear3DTecno linear)
		{
			if (!_EmptyProfile)
			{
                if (_LastPoint.DistanceFromPoint(linear.StartPoint) > 0.0001)
				{
					return -1;
				}
			}
			_EmptyProfile = false;

			AddLengthToProfileLength(linear.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(linear.EndPoint);
			return _MyProf.Add(linear);
		}

        /// <summary>
        /// Builds a plain Linear3D with no velocity, so a later joint check never gives it a stop
        /// flag.
        /// </summary>
        public int AddLinear(Point3D endPoint)
		{
			if (_EmptyProfile)
			{
				return -1;
			}
			_EmptyProfile = false;

			Linear3D linear = new Linear3D(_LastPoint, endPoint);
			AddLengthToProfileLength(linear.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(linear.EndPoint);
			return _MyProf.Add(linear);
		}

        /// <summary>
        /// Passes bStop false, but a stop may still be set later if the next velocity-carrying add
        /// turns sharply.
        /// </summary>
        public int AddLinear(Point3D endPoint, double vel)
		{
			return AddLinear(endPoint, vel, false);
		}

        public int AddLinear(Point3D endPoint, double vel, bool bStop)
		{
            double angle = 0.0;

			if (_EmptyProfile)
			{
				return -1;
			}
			_EmptyProfile = false;

			Linear3DTecno linear = new Linear3DTecno(_LastPoint, endPoint, vel, bStop);

			// Exit direction of the previous element. For a line it is its own angle. For an arc
			// it is the final radial angle turned a quarter turn toward the travel sense, which
			// gives the tangent. Example: a counterclockwise arc ending at radial angle 0 leaves
			// with direction pi/2.
			object prevElem = null;
			if (_MyProf.Count > 0)
			{
				prevElem = _MyProf[_MyProf.Count-1];
				switch (((ElemInterface)prevElem).GetElemType())
				{
					case ElemType.Linear:
						angle = ((Linear3D)prevElem).Angle;
						break;
					case ElemType.Arc:
						angle = ((Arc3D)prevElem).FinalAngle + Math.PI/2.0 * (((Arc3D)prevElem).Ccw ? 1.0 : -1.0);	// Tangent
						break;
					case ElemType.TecnoLinear:
						angle = ((Linear3DTecno)prevElem).Angle;
						break;
					case ElemType.TecnoArc:
						angle = ((Arc3DTecno)prevElem).FinalAngle + Math.PI/2.0 * (((Arc3DTecno)prevElem).Ccw ? 1.0 : -1.0);	// Tangent
						break;
				}
			}

			// The gap is tested directly and shifted by plus and minus 2 pi, so a wrap across zero
			// is not taken as a large turn. Example: previous 350 degrees, new 5 degrees. The
			// direct gap is 345, but 350 minus 360 gives -10, a 15 degree gap below the default
			// 20, so there is no stop. A 90 degree corner fails all three tests and flags the
			// previous element.
			if (prevElem != null && 
				// THIS IS THE ONLY CONDITION! The angle differences between 2 consecutives (tang contiguous) element should be less than the MAX ALLOWED.
				(Math.Abs(angle - linear.Angle) >= Angle.DegreesToRadian(_maxAngleContornature)) &&
				(Math.Abs(angle + 2*Math.PI - linear.Angle) >= Angle.DegreesToRadian(_maxAngleContornature)) &&
				(Math.Abs(angle - 2*Math.PI - linear.Angle) >= Angle.DegreesToRadian(_maxAngleContornature)))
			{
				// Only velocity-carrying elements can hold a stop flag. A plain line or arc before
				// a sharp joint is left as it is.
				switch (((ElemInterface)prevElem).GetElemType())
				{
					case ElemType.TecnoLinear:
						((Linear3DTecno)prevElem).IsStopPoint = true;
						break;
					case ElemType.TecnoArc:
						((Arc3DTecno)prevElem).IsStopPoint = true;
						break;
				}
			}

			// _LastPoint moves to this element's end so the next add starts from it.
			AddLengthToProfileLength(linear.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(linear.EndPoint);
			return _MyProf.Add(linear);
		}

        /// <summary>
        /// Accepts any Arc3D, including an Arc3DTecno, with the same 0.0001 start-continuity rule
        /// as AddLinear for elements. No joint angle check is made.
        /// </summary>
        public int AddArc(Arc3D arc)
		{
			if (!_EmptyProfile)
			{
                if (_LastPoint.DistanceFromPoint(arc.StartPoint) > 0.0001)
				{
					return -1;
				}
			}
			_EmptyProfile = false;

			AddLengthToProfileLength(arc.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(arc.EndPoint);
			return _MyProf.Add(arc);
		}

        public int AddArc(Point3D endPoint, Point2D centerPoint, bool ccw, double vel)
		{
			return AddArc(endPoint, centerPoint, ccw, vel, false);
		}

        /// <summary>
        /// Besides an open chain, the start and end must lie equally far from the center in XY,
        /// within 0.0001, or -1 is returned. Example: last point (10, 0), end (0, 10) and center
        /// (0, 0) give radii 10 and 10 and are accepted; end (0, 11) is rejected. Z plays no part
        /// in this test.
        /// </summary>
        public int AddArc(Point3D endPoint, Point2D centerPoint, bool ccw, double vel, bool bStop)
		{
            double angle = 0.0;

			if (_EmptyProfile)
			{
				return -1;
			}
            if (Math.Abs(centerPoint.DistanceFromPoint(new Point2D(_LastPoint)) - centerPoint.DistanceFromPoint(new Point2D(endPoint))) > 0.0001)
            {
                return -1;
            }

			// The arc starts at _LastPoint, which the radius test above has already matched to the
			// center.
			Arc3DTecno arc = new Arc3DTecno(_LastPoint, endPoint, centerPoint, ccw, vel, bStop);

			object prevElem = null;
			if (_MyProf.Count > 0)
			{
				prevElem = _MyProf[_MyProf.Count-1];
				switch (((ElemInterface)prevElem).GetElemType())
				{
					case ElemType.Linear:
						angle = ((Linear3D)prevElem).Angle;
						break;
					case ElemType.Arc:
						angle = ((Arc3D)prevElem).FinalAngle + Math.PI/2.0 * (((Arc3D)prevElem).Ccw ? 1.0 : -1.0);	// Tangent
						break;
					case ElemType.TecnoLinear:
						angle = ((Linear3DTecno)prevElem).Angle;
						break;
					case ElemType.TecnoArc:
						angle = ((Arc3DTecno)prevElem).FinalAngle + Math.PI/2.0 * (((Arc3DTecno)prevElem).Ccw ? 1.0 : -1.0);	// Tangent
						break;
				}
			}

			// Entry direction of the new arc: its start radial angle turned a quarter turn toward
			// the travel sense, the same rule used for the previous arc's exit.
			double myAngleTan = arc.StartAngle + Math.PI/2.0 * (arc.Ccw ? 1.0 : -1.0);

			if (prevElem != null && 
				// THIS IS THE ONLY CONDITION! The angle differences between 2 consecutives (tang contiguous) element should be less than the MAX ALLOWED.
				(Math.Abs(angle - myAngleTan) >= Angle.DegreesToRadian(_maxAngleContornature)) &&
				(Math.Abs(angle + 2*Math.PI - myAngleTan) >= Angle.DegreesToRadian(_maxAngleContornature)) &&
				(Math.Abs(angle - 2*Math.PI - myAngleTan) >= Angle.DegreesToRadian(_maxAngleContornature)))
			{
				switch (((ElemInterface)prevElem).GetElemType())
				{
					case ElemType.TecnoLinear:
						((Linear3DTecno)prevElem).IsStopPoint = true;
						break;
					case ElemType.TecnoArc:
						((Arc3DTecno)prevElem).IsStopPoint = true;
						break;
				}
			}
			AddLengthToProfileLength(arc.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(arc.EndPoint);
			return _MyProf.Add(arc);
		}

        /// <summary>
        /// Same radius test as the velocity overload, but builds a plain Arc3D and makes no joint
        /// check.
        /// </summary>
        public int AddArc(Point3D endPoint, Point2D centerPoint, bool ccw)
		{
			if (_EmptyProfile)
			{
				return -1;
			}
            if (Math.Abs(centerPoint.DistanceFromPoint(new Point2D(_LastPoint)) - centerPoint.DistanceFromPoint(new Point2D(endPoint))) > 0.0001)
            {
                return -1;
            }

			Arc3D arc = new Arc3D(_LastPoint, endPoint, centerPoint, ccw);
			AddLengthToProfileLength(arc.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(arc.EndPoint);
			return _MyProf.Add(arc);
		}

        /// <summary>
        /// Three-point arc from _LastPoint through p2. No radius or joint check is made.
        /// </summary>
        public int AddArc(Point3D p2, Point3D endPoint)
		{
			if (_EmptyProfile)
			{
				return -1;
			}

			Arc3D arc = new Arc3D(_LastPoint, p2, endPoint);
			AddLengthToProfileLength(arc.Length);
			// IMPORTANT To move the ptr of the last point item wich will be added at bottom
			_LastPoint = new Point3D(arc.EndPoint);
			return _MyProf.Add(arc);
		}

        /// <summary>
        /// Gives the same result as GetMicroLin.
        /// </summary>
        public List<PointOut> GetMicroLinAngTan()
		{
			return GetMicroLin();
		}

        /// <summary>
        /// Lines are split by their own micro length and arcs by their own cordal error. The first
        /// pass only sizes the list: the counts are summed, and one is removed when positive
        /// because only the first element emits its start point. Throws when no element has been
        /// added.
        /// </summary>
        public List<PointOut> GetMicroLin()
		{
            if (_MyProf.Count < 1)
            {
                throw new System.Exception("Empty profile!");
            }

			int iTotMicroLin = 0;
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						iTotMicroLin += myNewLinear.GetnMicroByLengthMicro();
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						iTotMicroLin += myNewArc.GetNMicroByCordalError();
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						iTotMicroLin += myNewLinear2.GetnMicroByLengthMicro();
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						iTotMicroLin += myNewArc2.GetNMicroByCordalError();
						break;
				}
			}
            // Here (below) whe ask if otherphidrix (linear plus circular) that every time has the startpoint
            // included (the starting linear element has the first point)
			iTotMicroLin -= (iTotMicroLin > 0 ? 1 : 0);
			List<PointOut> profiMicro = new List<PointOut>(iTotMicroLin);
			bool bFirst = true;

			// Each element is copied before generating, so the type-specific overrides run. bFirst
			// is true only for the first element, which alone emits its start point.
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						profiMicro.AddRange(myNewLinear.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						profiMicro.AddRange(myNewArc.CreateMicroLinByCordalError(bFirst));
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						profiMicro.AddRange(myNewLinear2.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						profiMicro.AddRange(myNewArc2.CreateMicroLinByCordalError(bFirst));
						break;
				}
				bFirst = false;
			}
			return profiMicro;
		}

        public List<PointOut> GetMicroLinAngTan(double dXYZ, double cordalError)
		{
			return GetMicroLin(dXYZ, cordalError);
		}

        /// <summary>
        /// Same as GetMicroLin, but every line copy gets dXYZ and every arc copy gets cordalError.
        /// The values are set on the copy only.
        /// </summary>
        public List<PointOut> GetMicroLin(double dXYZ, double cordalError)
		{
            if (_MyProf.Count < 1)
            {
                throw new System.Exception("Empty profile!");
            }

			int iTotMicroLin = 0;
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						myNewLinear.dXYZ = dXYZ;
						iTotMicroLin += myNewLinear.GetnMicroByLengthMicro();
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.CordalError = cordalError;
						iTotMicroLin += myNewArc.GetNMicroByCordalError();
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						myNewLinear2.dXYZ = dXYZ;
						iTotMicroLin += myNewLinear2.GetnMicroByLengthMicro();
						break;
					case ElemType.TecnoArc:
						Arc3DTecno myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.CordalError = cordalError;
						iTotMicroLin += myNewArc2.GetNMicroByCordalError();
						break;
				}
			}
			// The count only sets the list's starting capacity; the result size comes from the
			// generated points.
			iTotMicroLin--;
			List<PointOut> profiMicro = new List<PointOut>(iTotMicroLin);
			bool bFirst = true;

			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						myNewLinear.dXYZ = dXYZ;
						profiMicro.AddRange(myNewLinear.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.CordalError = cordalError;
						profiMicro.AddRange(myNewArc.CreateMicroLinByCordalError(bFirst));
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						myNewLinear2.dXYZ = dXYZ;
						profiMicro.AddRange(myNewLinear2.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoArc:
						Arc3DTecno myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.CordalError = cordalError;
						profiMicro.AddRange(myNewArc2.CreateMicroLinByCordalError(bFirst));
						break;
				}
				bFirst = false;
			}
			return profiMicro;
		}

        /// <summary>
        /// Every element, arcs included, is split by its own micro length, with no cordal error
        /// involved.
        /// </summary>
        public List<PointOut> GetMicroLinByLengthMicro()
		{
            if (_MyProf.Count < 1)
            {
                throw new System.Exception("Empty profile!");
            }

			int iTotMicroLin = 0;
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						iTotMicroLin += myNewLinear.GetnMicroByLengthMicro();
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						iTotMicroLin += myNewArc.GetNMicroByLengthMicro();
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						iTotMicroLin += myNewLinear2.GetnMicroByLengthMicro();
						break;
					case ElemType.TecnoArc:
						Arc3DTecno myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						iTotMicroLin += myNewArc2.GetNMicroByLengthMicro();
						break;
				}
			}
			iTotMicroLin--;
			List<PointOut> profiMicro = new List<PointOut>(iTotMicroLin);
			bool bFirst = true;

			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						profiMicro.AddRange(myNewLinear.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						profiMicro.AddRange(myNewArc.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						profiMicro.AddRange(myNewLinear2.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoArc:
						Arc3DTecno myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						profiMicro.AddRange(myNewArc2.CreateMicroLinByLengthMicro(bFirst));
						break;
				}
				bFirst = false;
			}
			return profiMicro;
		}

        /// <summary>
        /// Same as GetMicroLinByLengthMicro, with dXYZ applied to each copy, lines and arcs alike.
        /// </summary>
        public List<PointOut> GetMicroLinByLengthMicro(double dXYZ)
		{
            if (_MyProf.Count < 1)
            {
                throw new System.Exception("Empty profile!");
            }

			int iTotMicroLin = 0;
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						myNewLinear.dXYZ = dXYZ;
						iTotMicroLin += myNewLinear.GetnMicroByLengthMicro();
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.dXYZ = dXYZ;
						iTotMicroLin += myNewArc.GetNMicroByLengthMicro();
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						myNewLinear2.dXYZ = dXYZ;
						iTotMicroLin += myNewLinear2.GetnMicroByLengthMicro();
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.dXYZ = dXYZ;
						iTotMicroLin += myNewArc2.GetNMicroByLengthMicro();
						break;
				}
			}
			iTotMicroLin--;
			List<PointOut> profiMicro = new List<PointOut>(iTotMicroLin);
			bool bFirst = true;

			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						myNewLinear.dXYZ = dXYZ;
						profiMicro.AddRange(myNewLinear.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.dXYZ = dXYZ;
						profiMicro.AddRange(myNewArc.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						myNewLinear2.dXYZ = dXYZ;
						profiMicro.AddRange(myNewLinear2.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.dXYZ = dXYZ;
						profiMicro.AddRange(myNewArc2.CreateMicroLinByLengthMicro(bFirst));
						break;
				}
				bFirst = false;
			}
			return profiMicro;
		}

        /// <summary>
        /// Lines keep their own micro length; only arcs get the given cordal error. WrapProfile and
        /// ProjectProfile call this with CordalError.
        /// </summary>
        public List<PointOut> GetMicroLinByErrCord(double cordalError)
		{
            if (_MyProf.Count < 1)
            {
                throw new System.Exception("Empty profile!");
            }

			int iTotMicroLin = 0;
			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						iTotMicroLin += myNewLinear.GetnMicroByLengthMicro();
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.CordalError = cordalError;
						iTotMicroLin += myNewArc.GetNMicroByCordalError();
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						iTotMicroLin += myNewLinear2.GetnMicroByLengthMicro();
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.CordalError = cordalError;
						iTotMicroLin += myNewArc2.GetNMicroByCordalError();
						break;
				}
			}
			iTotMicroLin -= (iTotMicroLin > 0 ? 1 : 0);
			List<PointOut> profiMicro = new List<PointOut>(iTotMicroLin);
			bool bFirst = true;

			foreach (object elem in _MyProf)
			{
				switch (((ElemInterface)elem).GetElemType())
				{
					case ElemType.Linear:
						Linear3D																																														myNewLinear = new Linear3D((Linear3D)elem);
						profiMicro.AddRange(myNewLinear.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.Arc:
						Arc3D																																														myNewArc = new Arc3D((Arc3D)elem);
						myNewArc.CordalError = cordalError;
						profiMicro.AddRange(myNewArc.CreateMicroLinByCordalError(bFirst));
						break;
					case ElemType.TecnoLinear:
						Linear3DTecno																																														myNewLinear2 = new Linear3DTecno((Linear3DTecno)elem);
						profiMicro.AddRange(myNewLinear2.CreateMicroLinByLengthMicro(bFirst));
						break;
					case ElemType.TecnoArc:
						Arc3DTecno																																														myNewArc2 = new Arc3DTecno((Arc3DTecno)elem);
						myNewArc2.CordalError = cordalError;
						profiMicro.AddRange(myNewArc2.CreateMicroLinByCordalError(bFirst));
						break;
				}
				bFirst = false;
			}
			return profiMicro;
		}

		#region Get/Erase/Remove element

        /// <summary>
        /// Returns the stored element itself, or null when id is outside 0 to Count minus 1.
        /// Callers cast it by its ElemType.
        /// </summary>
        public object GetElementById(int id)
		{
			if (id >= 0 && id < _MyProf.Count)
			{
				return _MyProf[id];
			}
			return null;
		}
		#endregion

		#region Generatrice

        /// <summary>
        /// genInX picks the axis. True fills A with 90 and maps each point's Y; false fills A with
        /// 0 and maps X. On failure it returns false with err set, and profile holds the points
        /// rewritten before the failing one plus the rest unchanged.
        /// </summary>
        public bool WrapProfile(bool genInX, bool oriented, double referenceOnProfile, Generatrice gen,
                                                            out List<PointOut> profile, ref EnPrinefenCodErrWrap err)
		{
			profile = GetMicroLinByErrCord(_cordalError);
			if (genInX)
			{
				RiempiValoriA(ref profile, 90); // to set update direction
				if (!CreateWrapDirX(ref profile, oriented, referenceOnProfile, gen, ref err))
				{
					return false;
				}
			}
			else
			{
				RiempiValoriA(ref profile, 0); // to set update direction
				if (!CreateWrapDirY(ref profile, oriented, referenceOnProfile, gen, ref err))
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Same flow as WrapProfile, but points are placed on the generatrice by their coordinate
        /// directly, with no reference offset.
        /// </summary>
        public bool ProjectProfile(bool genInX, bool oriented, double referenceOnProfile, Generatrice gen,
                                                                    out List<PointOut> profile, ref EnPrinefenCodErrWrap err)
		{
			profile = GetMicroLinByErrCord(_cordalError);
			if (genInX)
			{
				RiempiValoriA(ref profile, 90); // to set update direction
				if (!CreateProiectonDirX(ref profile, oriented, gen, ref err))
				{
					return false;
				}
			}
			else
			{
				RiempiValoriA(ref profile, 0); // to set update direction
				if (!CreateProiectonDirY(ref profile, oriented, gen, ref err))
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// For each point, X minus pXRif and Z are looked up on the generatrice. The result
        /// replaces X and Z, and B becomes the returned angle in degrees when oriented, else 0.
        /// Example: pXRif 5 and a point at X 12 look up 7. The loop stops at the first failing
        /// point; error codes other than the two mapped leave err as passed in.
        /// </summary>
        private bool CreateWrapDirY(ref List<PointOut> pProfiMicro, bool oriented, double pXRif, Generatrice pCurvaGen,
                                                                                                    ref EnPrinefenCodErrWrap err)
		{
            ErrorsGeneratrice erGen = ErrorsGeneratrice.RetOk;
            PointOnGen punto;

			punto = new PointOnGen();
			double dblX;
			for (int i = 0; i < pProfiMicro.Count; i++)
			{
				dblX = pProfiMicro[i].PuntoXYZ.X - pXRif;
				if (!pCurvaGen.GetPointOnGeneratrice(dblX, pProfiMicro[i].PuntoXYZ.Z, oriented, ref punto, ref erGen))
				{
					switch (erGen)
					{
						case ErrorsGeneratrice.GenNotCreate:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapGenNotCreate;
							break;
						case ErrorsGeneratrice.GenExternalPoint:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapPntExternal;
							break;
					}
					return false;
				}
				else
				{
					pProfiMicro[i].PuntoXYZ.X = punto.X;
					pProfiMicro[i].PuntoXYZ.Z = punto.Y;
					pProfiMicro[i].B = (oriented ? Angle.RadianToDegrees(punto.B) : 0);
				}
			}
			return true;
		}

        /// <summary>
        /// Mirror of CreateWrapDirY on the Y axis: Y minus pYRif is looked up, and the result's X
        /// goes into Y.
        /// </summary>
        private bool CreateWrapDirX(ref List<PointOut> pProfiMicro, bool oriented, double pYRif, Generatrice pCurvaGen,
                                                                                                    ref EnPrinefenCodErrWrap err)
		{
            ErrorsGeneratrice erGen = ErrorsGeneratrice.RetOk;
            PointOnGen punto;

			punto = new PointOnGen();
			double dblX;
			for (int i = 0; i < pProfiMicro.Count; i++)
			{
				dblX = pProfiMicro[i].PuntoXYZ.Y - pYRif;
				if (!pCurvaGen.GetPointOnGeneratrice(dblX, pProfiMicro[i].PuntoXYZ.Z, oriented, ref punto, ref erGen))
				{
					switch (erGen)
					{
						case ErrorsGeneratrice.GenNotCreate:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapGenNotCreate;
							break;
						case ErrorsGeneratrice.GenExternalPoint:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapPntExternal;
							break;
					}
					return false;
				}
				else
				{
					pProfiMicro[i].PuntoXYZ.Y = punto.X;
					pProfiMicro[i].PuntoXYZ.Z = punto.Y;
					pProfiMicro[i].B = (oriented ? Angle.RadianToDegrees(punto.B) : 0);
				}
			}
			return true;
		}

        /// <summary>
        /// Looks up each point by its Y and Z with no reference offset, then writes Y, Z and B as
        /// the wrap methods do.
        /// </summary>
        private bool CreateProiectonDirX(ref List<PointOut> pProfiMicro, bool oriented, Generatrice pCurvaGen, ref EnPrinefenCodErrWrap err)
		{
			// Find Y of the microlinears points
            ErrorsGeneratrice erGen = ErrorsGeneratrice.RetOk;
            PointOnGen punto;

			punto = new PointOnGen();
			for (int i = 0; i < pProfiMicro.Count; i++)
			{
				if (!pCurvaGen.GetPointOnGeneratriceByQuote(pProfiMicro[i].PuntoXYZ.Y, pProfiMicro[i].PuntoXYZ.Z, oriented, ref punto, ref erGen))
				{
					switch (erGen)
					{
						case ErrorsGeneratrice.GenNotCreate:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapGenNotCreate;
							break;
						case ErrorsGeneratrice.GenExternalPoint:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapPntExternal;
							break;
					}
					return false;
				}
				else
				{
					pProfiMicro[i].PuntoXYZ.Y = punto.X;
					pProfiMicro[i].PuntoXYZ.Z = punto.Y;
					pProfiMicro[i].B = (oriented ? Angle.RadianToDegrees(punto.B) : 0);
				}
			}
			return true;
		}

        /// <summary>
        /// Same as CreateProiectonDirX, using X in place of Y.
        /// </summary>
        private bool CreateProiectonDirY(ref List<PointOut> pProfiMicro, bool oriented, Generatrice pCurvaGen, ref EnPrinefenCodErrWrap err)
		{
			// Find Y of the microlinears points
			PointOnGen punto;
			punto = new PointOnGen();
            ErrorsGeneratrice erGen = ErrorsGeneratrice.RetOk;

			for (int i = 0; i < pProfiMicro.Count; i++)
			{
				if (!pCurvaGen.GetPointOnGeneratriceByQuote(pProfiMicro[i].PuntoXYZ.X, pProfiMicro[i].PuntoXYZ.Z, oriented, ref punto, ref erGen))
				{
					switch (erGen)
					{
						case ErrorsGeneratrice.GenNotCreate:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapGenNotCreate;
							break;
						case ErrorsGeneratrice.GenExternalPoint:
							err = EnPrinefenCodErrWrap.EnPrinefenWrapPntExternal;
							break;
					}
					return false;
				}
				else
				{
					pProfiMicro[i].PuntoXYZ.X = punto.X;
					pProfiMicro[i].PuntoXYZ.Z = punto.Y;
					pProfiMicro[i].B = (oriented ? Angle.RadianToDegrees(punto.B) : 0);
				}
			}
			return true;
		}

        /// <summary>
        /// Sets A on every point to the given value, overwriting what the generators left.
        /// </summary>
        void RiempiValoriA(ref List<PointOut> profile, double ldblValC)
		{
			for (int i = 0; i < profile.Count; i++)
			{
				profile[i].A = ldblValC;
			}
		}
		#endregion

        /// <summary>
        /// Only path shown that raises the stored total length.
        /// </summary>
        private void AddLengthToProfileLength(double length)
		{
			_MyProfyLength += length;
		}

        private void RemoveLengthFromProfileLength(double length)
		{
			_MyProfyLength -= length;
		}
    }
}
