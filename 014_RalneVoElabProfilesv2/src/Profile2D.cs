/*
 * Holds a 2D polygon as a chain of segments, either built point by point or assigned whole, and
 * closes it once it has at least three segments. Parent and child lists only store the links
 * callers add; nothing here fills them. Inside tests count crossings between a probe segment and
 * the polygon's edges, treating an odd count as inside. ContainsProfile, the crossing-point
 * queries and GetBestCenteredInternalPoint all rely on that count. They give sensible results only
 * after the profile is closed.
 */
using System;
using System.Collections.Generic;

using RalneVo.CadGeos.v2;

namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Summary description for Profile2D.
	/// </summary>
	public class Profile2D
	{
		#region COSTANTI
			/// <summary>
			/// This tolerance treats points as the same, and it is also passed to every line-line
			/// intersection.
			/// </summary>
			private const double PRECISIONE = 0.0001;
		#endregion
		#region VARIABILI
			private List<Profile2D> _parentProfiles       = new List<Profile2D>();
				// profili più esterni entro cui questo è (all'inizio non vi sono)
			private List<Profile2D> _childProfiles        = new List<Profile2D>();
				// profili più interni che dipendono da questo (all'inizio non vi sono)
			private int             _id;
				// numero progressivo del profilo (da timbrare via esternamente)
			private List<CAD_LINE2D> _list                 = new List<CAD_LINE2D>();
				// profilo effettivo: array di segmenti che inizialmente sono tutti in senso anti-orario
			private bool            _closed;
			private bool            _started              = false;
			private CAD_PNT2D         _start;		
		#endregion

		#region PROPRIETà'
			public int ID
			{
				get {return _id;}
				set {_id = value;}
			}
			
			public List<Profile2D> ParentProfiles
			{
				get {return _parentProfiles;}
				set {_parentProfiles = value;}
			}

			public List<Profile2D> ChildProfiles
			{
				get {return _childProfiles;}
				set {_childProfiles = value;}
			}
			
			public List<CAD_LINE2D> Profile
			{
				get {return _list;}
				set 
				{
					// The caller's list itself is stored and then closed, so a closing segment is
					// appended to that same list.
					_list = value;
					CloseProfile();
				}
			}
		#endregion
		
		
		#region COSTRUTTORI
			public Profile2D()
			{
			}

			public Profile2D(List<Profile2D> parentProfiles)
			{
				_parentProfiles = parentProfiles;
			}

			public Profile2D(CAD_PNT2D pnt)
			{
				_started = true;
				_start = pnt;
			}
		
		#endregion
		
		#region METODI PUBLICI
		public void AddParentProfile(Profile2D prof)
		{
			_parentProfiles.Add(prof);
		}

		public void AddChildProfile(Profile2D prof)
		{
			_childProfiles.Add(prof);
		}
		
		public void AddNewPoint(CAD_PNT2D pnt)
		{
			// Once CloseProfile has succeeded, new points are silently dropped.
			if(_closed)
				return;

			// To avoid redundancies
			CAD_PNT2D refPoint;
			if(_list.Count == 0)
			{
				// The first point only sets the start; no segment exists until a second, distinct
				// point arrives.
				if(!_started)
				{
					_start = pnt;
					_started = true;
					return;
				}
				refPoint = _start;
			}
			else // count > 0
				refPoint = _list[_list.Count-1].p2;

			// A point within PRECISIONE of the previous end on both axes is skipped. Example:
			// after start (0,0), adding (0,0.00005) does nothing, and adding (1,0) creates the
			// segment (0,0)-(1,0).
			if(Math.Abs(refPoint.x - pnt.x) < PRECISIONE && 
				Math.Abs(refPoint.y - pnt.y) < PRECISIONE)
				return;

			CAD_LINE2D seg = new CAD_LINE2D();
			seg.p1 = refPoint;
			seg.p2 = pnt;
			_list.Add(seg);
		}
			
		// Close the profile, joining the last and the firstpoints
		public void CloseProfile()
		{
			// A triangle is the profile with the smallest number of points
			if(_list.Count < 3)
				return;
			// With fewer than three segments the profile stays open, and AddNewPoint still accepts
			// points.
			CAD_PNT2D start = _list[0].p1;
			CAD_PNT2D end = _list[_list.Count - 1].p2;
			// A closing segment is added only if the chain's end and start differ by more than
			// PRECISIONE on some axis; otherwise the last segment already closes the loop.
			if(Math.Abs(end.x - start.x) > PRECISIONE || Math.Abs(end.y - start.y) > PRECISIONE)
			{
				CAD_LINE2D seg = new CAD_LINE2D();
				seg.p1 = end;
				seg.p2 = start;
				_list.Add(seg);
			}
			_closed = true;
		}
			
		public bool ContainsProfile(Profile2D prof)
		{
			// An empty profile is not considered contained
			if(prof.Profile.Count == 0)
				return false;
			// The first segment's start is tested here, and then every segment's end, each with a
			// diagonal probe 100000 units long in X and Y. A single even count means outside and
			// gives false.
			CAD_LINE2D point = prof.Profile[0];

			// Is the first point outside?
			if( ((CrossingCounterProfile(point.p1.x, point.p1.y, 
				point.p1.x + 100000, point.p1.y + 100000)) % 2) == 0)
				return false;
			foreach(CAD_LINE2D p in prof.Profile)
			{
				point = p;
				if(((CrossingCounterProfile(point.p2.x, point.p2.y, 
					point.p2.x + 100000, point.p2.y + 100000)) % 2) == 0)
					return false;
			}
			// Each point is internal: it's all contained in this
			return true;
		}

		/// <summary>
		/// Returns how many edges the probe segment from (xs,ys) to (xe,ye) crosses. Callers read
		/// an odd result as the start point lying inside.
		/// </summary>
		public int CrossingCounterProfile(double xs, double ys, double xe, double ye)
		{
			int c = 0;
			CAD_PNT2D p     = new CAD_PNT2D();
			CAD_LINE2D seg  = new CAD_LINE2D();
			CAD_RESOLTYPE ris;

			seg.p1 = new CAD_PNT2D(xs, ys);
			seg.p2 = new CAD_PNT2D(xe, ye);
			foreach(CAD_LINE2D leg in _list)
			{
				ris = CadPnt.PntIntLinLin(seg, leg, PRECISIONE, ref p);
				if(ris == CAD_RESOLTYPE.INT_END)
					c++;
				else if(ris == CAD_RESOLTYPE.INT_TOTAL)
				{
					// Construct a line out of the rectangle and test if it crosses the profile
					CAD_LINE2D rectSide = new CAD_LINE2D();
					// When PntIntLinLin reports INT_TOTAL, the code retests against a segment from
					// the edge's first point to its second point moved 10 in X. One crossing
					// counts only if that retest gives INT_END.
					rectSide.p1 = new CAD_PNT2D(leg.p1.x, leg.p1.y);
					rectSide.p2 = new CAD_PNT2D(leg.p2.x + 10, leg.p2.y);
					if(CadPnt.PntIntLinLin(seg, rectSide, PRECISIONE, ref p) == CAD_RESOLTYPE.INT_END)
						c++;
				}
			}
			return c;
		}

		/// <summary>
		/// Probes horizontally from (xs,ys) to (xe,ys). Nearest and farthest are X offsets from xs;
		/// with no crossing, nearest stays at Double.MaxValue. Farthest starts at 0, so a negative
		/// offset never becomes farthest. Example: a square spanning x 2..4 with xs=0 and xe=10
		/// gives nearest 2, farthest 4, two crossings, and isInside false.
		/// </summary>
		public bool GetCrossingPointInX(double xs, double ys, double xe, ref double xNearestCrossingPoint, ref double xFarestCrossingPoint, ref bool isInside)
		{
			int c = 0;
			bool anyCrossings = false;
			xNearestCrossingPoint = Double.MaxValue;
			xFarestCrossingPoint = 0.0;
			List<CAD_PNT2D> listCrossingPoints = new List<CAD_PNT2D>();
			CAD_PNT2D p     = new CAD_PNT2D();
			CAD_LINE2D seg  = new CAD_LINE2D();

			seg.p1 = new CAD_PNT2D(xs, ys);
			seg.p2 = new CAD_PNT2D(xe, ys);
			foreach(CAD_LINE2D leg in _list)
			{
				CAD_RESOLTYPE ris2 = CadPnt.PntIntLinLin(seg, leg, PRECISIONE, ref p);
				if(ris2 == CAD_RESOLTYPE.INT_END)
				{
				// A point already recorded, within 0.1, counts again only if the probes after
				// p.x+1 and before p.x-1 both cross an even number of times.
				if(!ContainsSamePoint(listCrossingPoints, p))
				{
					listCrossingPoints.Add(p);
					double distance = p.x - xs;
					anyCrossings = true;
					xNearestCrossingPoint = (distance < xNearestCrossingPoint)?distance:xNearestCrossingPoint;
					xFarestCrossingPoint = (distance > xFarestCrossingPoint)?distance:xFarestCrossingPoint;
					c++;
				} else
				{
					// Crossing twice in the same point: is it a real crossing? Test it!
					if((CrossingCounterProfile(p.x + 1, seg.p1.y, seg.p2.x, seg.p2.y) % 2 == 0) &&
					   (CrossingCounterProfile(seg.p1.x, seg.p1.y, p.x - 1, seg.p2.y) % 2 == 0))
						// Count this point again
						c++;
				}
				}// ris == INT_END
			}
			isInside = (c % 2 > 0);
			return anyCrossings;
		}

		/// <summary>
		/// This is the vertical twin of GetCrossingPointInX: it probes from (xs,ys) to (xs,ye),
		/// measures offsets in Y from ys, and handles repeated points the same way.
		/// </summary>
		public bool GetCrossingPointInY(double xs, double ys, double ye, ref double yNearestCrossingPoint, ref double yFarestCrossingPoint, ref bool isInside)
		{
			int c = 0;
			bool anyCrossings = false;
			yNearestCrossingPoint = Double.MaxValue;
			yFarestCrossingPoint = 0.0;
			List<CAD_PNT2D> listCrossingPoints = new List<CAD_PNT2D>();
			CAD_PNT2D p     = new CAD_PNT2D();
			CAD_LINE2D seg  = new CAD_LINE2D();

			seg.p1 = new CAD_PNT2D(xs, ys);
			seg.p2 = new CAD_PNT2D(xs, ye);
			foreach(CAD_LINE2D leg in _list)
			{
				CAD_RESOLTYPE ris2 = CadPnt.PntIntLinLin(seg, leg, PRECISIONE, ref p);
				if(ris2 == CAD_RESOLTYPE.INT_END)
				{
					if(!ContainsSamePoint(listCrossingPoints, p))
				{
					listCrossingPoints.Add(p);
					double distance = p.y - ys;
					anyCrossings = true;
					yNearestCrossingPoint = (distance < yNearestCrossingPoint)?distance:yNearestCrossingPoint;
					yFarestCrossingPoint = (distance > yFarestCrossingPoint)?distance:yFarestCrossingPoint;
					c++;
				} else
				{
					// Crossing twice in the same point: is it a real crossing? Test it!
					if((CrossingCounterProfile(seg.p1.x, p.y + 1, seg.p2.x, seg.p2.y) % 2 == 0) && 
						(CrossingCounterProfile(seg.p1.x, seg.p1.y, seg.p2.x, p.y - 1) % 2 == 0))
						// Count this point again
						c++;
				}
				}	
			}
			isInside = (c % 2 > 0);
			return anyCrossings;
		}
	
		private bool ContainsSamePoint(List<CAD_PNT2D> lst, CAD_PNT2D pnt)
		{
			foreach(CAD_PNT2D it in lst)
			{
				double dx = pnt.x - it.x;
				double dy = pnt.y - it.y;
				// The 0.1 tolerance is much coarser than PRECISIONE, so nearby distinct crossings
				// merge.
				if(Math.Abs(dx) < 0.1 &&
					Math.Abs(dy) < 0.1)
					return true;
			}
			return false;
		}

		public void GetBestCenteredInternalPoint(out double xs, out double ys, int step)
		{
			// With an empty avoid list, the first candidate inside this profile is accepted.
			GetBestCenteredInternalPoint(out xs, out ys, step, new List<Profile2D>());
		}

		public void GetBestCenteredInternalPoint(out double xs, out double ys, int step, List<Profile2D> avoided)
		{
			double      minX=Double.MinValue;
			double      maxX=Double.MaxValue;
			double      minY=Double.MinValue;
			double      maxY=Double.MaxValue;

			foreach(CAD_LINE2D it in Profile)
			{
				CAD_LINE2D leg = it;
				// After this loop minX holds the largest coordinate and maxX the smallest, so dx
				// and dy come out negative while xc and yc are the box centre.
				minX = Math.Max(minX, Math.Max(leg.p1.x, leg.p2.x));
				minY = Math.Max(minY, Math.Max(leg.p1.y, leg.p2.y));
				maxX = Math.Min(maxX, Math.Min(leg.p1.x, leg.p2.x));
				maxY = Math.Min(maxY, Math.Min(leg.p1.y, leg.p2.y));
			}

			double dx = (maxX - minX)/2/step;
			double dy = (maxY - minY)/2/step;
			double xc = (maxX + minX)/2;
			double yc = (maxY + minY)/2;
			xs = xc;
			ys = yc;
			// Candidates move out from the centre along the four diagonals. The first one inside
			// this profile and outside every avoided profile is returned. Example: for a box
			// spanning x 0..10 and y 0..4 with step 5, dx is -1 and dy is -0.4. The i=0 candidates
			// are all (5,2), and i=1 tries (4,1.6), (6,1.6), (4,2.4) and (6,2.4). If none
			// qualifies, the last inside candidate is kept, or the centre if none was inside.
			for(int i = 0; i < step; i++)
			{
				double xt = xc + dx*i;
				double yt = yc + dy*i;
				if(CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
				{
					xs = xt;
					ys = yt;
					bool isInWrongProfile = false;
					foreach(Profile2D p in avoided)
						if(p.CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
						{
							isInWrongProfile = true;
							break;
						}
					if (!isInWrongProfile)
						return;
				}
				xt = xc - dx*i;
				yt = yc + dy*i;
				if(CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
				{
					xs = xt;
					ys = yt;
					bool isInWrongProfile = false;
					foreach(Profile2D p in avoided)
						if(p.CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
						{
							isInWrongProfile = true;
							break;
						}
					if (!isInWrongProfile)
						return;
				}
				xt = xc + dx*i;
				yt = yc - dy*i;
				if(CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
				{
					xs = xt;
					ys = yt;
					bool isInWrongProfile = false;
					foreach(Profile2D p in avoided)
						if(p.CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
						{
							isInWrongProfile = true;
							break;
						}
					if (!isInWrongProfile)
						return;
				}
				xt = xc - dx*i;
				yt = yc - dy*i;
				if(CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
				{
					xs = xt;
					ys = yt;
					bool isInWrongProfile = false;
					foreach(Profile2D p in avoided)
						if(p.CrossingCounterProfile(xt, yt, xt, yt + 100000)%2 > 0)
						{
							isInWrongProfile = true;
							break;
						}
					if (!isInWrongProfile)
						return;
				}
			}
		}

		#endregion
	}
}
