/*
 * Turns a profile of Linear3D and Arc3D elements that run left to right in X into DatiGeneratrice
 * entries. Each entry has mapped start and final angles and a signed curvilinear abscissa range
 * whose zero lies at the X held in Reference. Create walks the profile once and rejects elements
 * it cannot use. When it reaches the element that contains Reference, it back-fills negative
 * abscissas into the entries already added, then continues forward. Only a successful Create sets
 * the flag that both public queries check first. Each query finds the entry covering its abscissa
 * or X, then computes X, Y and angle B there, offset by a depth.
 */
using System;
using System.Collections.Generic;
using RalneVo.TpaMath;

namespace RalneVo.ElabProfiles.v2
{
    /// <summary>
    /// DatiGeneratrica struct to contain generatrix data
    /// </summary>
    struct DatiGeneratrice
    {
        /// <summary>
        /// Holds a Linear3D or an Arc3D, or null in a default-constructed struct. Both the setter
        /// and the constructor throw ArgumentException for any other element type.
        /// </summary>
        private object _Element;
        private double _AngoloIniziale;
        private double _AngoloFinale;
        private double _AscissaCurvilineaIniziale;
        private double _AscissaCurvilineaFinale;
        /// <summary>
        /// Cached from the element's Length whenever the element is assigned. Length has no setter,
        /// so it only changes together with the element.
        /// </summary>
        private double _Length;

        /// <summary>
        /// Element of generatrix
        /// </summary>
        public object Element
        {
            // Returns a newly constructed Linear3D or Arc3D built from the stored one. On a
            // default-constructed struct _Element is null, so the GetElemType call throws
            // NullReferenceException.
            get
            {
                switch (((ElemInterface)_Element).GetElemType())
                {
                    case ElemType.Linear:
                        return new Linear3D((Linear3D)_Element);
                    case ElemType.Arc:
                        return new Arc3D((Arc3D)_Element);
                    default:
                        return null;
                }
            }
            set
            {
                // Casting to ElemInterface throws InvalidCastException for an object that does not
                // implement it. A Linear3D or Arc3D is stored and its Length cached. Any other
                // type raises ArgumentException before any field is changed.
                switch (((ElemInterface)value).GetElemType())
                {
                    case ElemType.Linear:
                        Linear3D elemLin = new Linear3D((Linear3D)value);
                        this._Length = elemLin.Length;
                        this._Element = new Linear3D(elemLin);
                        break;
                    case ElemType.Arc:
                        Arc3D elemArc = new Arc3D((Arc3D)value);
                        this._Element = new Arc3D(elemArc);
                        this._Length = elemArc.Length;
                        break;
                    default:                       
                        throw (new System.ArgumentException("Invalid element type!"));                       
                }
            }
        }
        /// <summary>
        /// Angle at start for element
        /// </summary>
        public double StartAngle
        {
            get { return _AngoloIniziale; }
            set { _AngoloIniziale = value; }
        }

        public double FinalAngle
        {
            get { return _AngoloFinale; }
            set { _AngoloFinale = value; }
        }

        /// <summary>
        /// Abscissas are signed: zero at the reference X and negative before it. For example, a
        /// 5-long element ending 3 before the reference spans -8 to -3.
        /// </summary>
        public double StartingCurvAbsc
        {
            get { return _AscissaCurvilineaIniziale; }
            set { _AscissaCurvilineaIniziale = value; }
        }

        public double EndingCurvAbsc
        {
            get { return _AscissaCurvilineaFinale; }
            set { _AscissaCurvilineaFinale = value; }
        }

        public double Length
        {
            get { return _Length; }
        }

        /// <summary>
        /// The element is checked first, so an unsupported type throws ArgumentException before any
        /// angle or abscissa is stored.
        /// </summary>
        internal DatiGeneratrice(object element, double startAngle, double endAngle,
            double startCurvilinear, double endCurvilinear)
        {
            switch (((ElemInterface)element).GetElemType())
            {
                case ElemType.Linear:
                    Linear3D elemLin = new Linear3D((Linear3D)element);
                    this._Element = new Linear3D(elemLin);
                    this._Length = elemLin.Length;                    
                    break;
                case ElemType.Arc:
                    Arc3D elemArc = new Arc3D((Arc3D)element);
                    this._Element = elemArc;
                    this._Length = elemArc.Length;
                    break;
                default:
                    throw (new System.ArgumentException("Invalid element type!"));                    
            }

            this._AngoloIniziale = startAngle;
            this._AngoloFinale = endAngle;
            this._AscissaCurvilineaIniziale = startCurvilinear;
            this._AscissaCurvilineaFinale = endCurvilinear;
        }
    }

    /// <summary>
    /// Generatrix for lathe mechanical part
    /// </summary>
    public class Generatrice
    {
        /// <summary>
        /// One entry per accepted profile element, in profile order. After a successful Create,
        /// each entry's abscissa range ends where the next one begins.
        /// </summary>
        private List<DatiGeneratrice> _ProfiloGeneratrice;
        /// <summary>
        /// X coordinate at which the abscissa is zero. It is read only by Create, so changing it
        /// has no effect until Create runs again.
        /// </summary>
        private double _Riferimento;
        /// <summary>
        /// Set only by a successful Create, and cleared by DestroyGen or at the start of Create.
        /// Both queries refuse to work while it is false.
        /// </summary>
        private bool _GeneratriceCreata;
        /// <summary>
        /// The last profile passed to Create, kept even when Create fails.
        /// </summary>
        private Profile3D _prof;

        /// <summary>
        /// Profile Read
        /// </summary>
        public Profile3D Profile
        {
            get { return _prof; }
        }
        /// <summary>
        /// The reference of generatrix, usually the radius of lathe
        /// </summary>
        public double Reference
        {
            get { return _Riferimento; }
            set { _Riferimento = value; }
        }
        /// <summary>
        /// An empty profile call
        /// </summary>
        public Generatrice()
        {
            _ProfiloGeneratrice = new List<DatiGeneratrice>();
        }
        /// <summary>
        /// Destruct a generatrice rebuilding every common parameter ready for another profile creation
        /// </summary>
        public void DestroyGen()
        {
            // Clears the entries and the flag but keeps Reference and Profile, so a following
            // Create reuses the same reference X.
            _ProfiloGeneratrice = new List<DatiGeneratrice>();
            _GeneratriceCreata = false;    
        }
        /// <summary>
        /// Use it to create a genetratrix
        /// </summary>
        /// <param name="profGen">Profile to use for creation of a generatrix</param>
        /// <returns>Error resulted from calculation</returns>
        public ErrorsGeneratrice Create(Profile3D profGen)
        {   
            int pntGeneratrice = 0;
            bool trovato = false;
            // cur is the running abscissa; s and e are the range assigned to the current element.
            double cur, s, e;
            cur = s = e = 0;

            // Cleared before any check, so every error return below leaves the generatrix unusable
            // with a partly filled list.
            _GeneratriceCreata = false;
            _prof = profGen;

            _ProfiloGeneratrice = new List<DatiGeneratrice>(profGen.Count);

            for (int i = 0; i < profGen.Count; i++)
            {
                object generic_element = profGen.GetElementById(i);
                switch (((ElemInterface)generic_element).GetElemType())
                {
                    case ElemType.Linear:
                        //cast to a concrete type
                        Linear3D elemLin = new Linear3D((Linear3D)generic_element);

                        // Each line must advance strictly in X; equal or decreasing X is rejected.
                        // This also keeps v.X positive for the slope used in GetDatiPointByQuote.
                        if (elemLin.StartPoint.X >= elemLin.EndPoint.X)
                            return ErrorsGeneratrice.GenNotMonotone;

                        // Lines shorter than 0.0001 are rejected.
                        if (elemLin.Length < 0.0001)
                            return ErrorsGeneratrice.GenNullSegment;

                        Vector3D v = new Vector3D(elemLin.StartPoint, elemLin.EndPoint);
                        v.Normalize();
                        if (trovato == false)
                        {
                            // Until the reference is found, a reference X before this element's
                            // start lies outside the profile, or in a gap between elements.
                            if (_Riferimento < elemLin.StartPoint.X)
                                return ErrorsGeneratrice.GenReferencePointOut;

                            // This element contains the reference X, including its end. A
                            // reference exactly at a shared end point is taken by the first
                            // element ending there.
                            if (_Riferimento <= elemLin.EndPoint.X)
                            {
                                pntGeneratrice = i;
                                trovato = true;

                                Point2D point;
                                int backward;

                                // Point on the segment at the reference X; its distances to the
                                // two ends split the segment's length.
                                point = Point2D.GetPointHavingXCoordinate(new Point2D(elemLin.StartPoint),
                                    new Point2D(elemLin.EndPoint), _Riferimento);

                                // The segment's range straddles zero. For example, a horizontal
                                // line from X=0 to X=10 with the reference at 3 gives s=-3 and
                                // e=7.
                                s = -Point2D.DistanceFromPoint(point, new Point2D(elemLin.StartPoint));
                                e = Point2D.DistanceFromPoint(point, new Point2D(elemLin.EndPoint));
                                cur = s;

                                // Se 'trovato' corretto dovrebbe eseguire un ciclo in meno del caso precedente
                                for (backward = i - 1; backward > -1; backward--)
                                {
                                    // Walks the earlier entries from nearest to farthest, giving
                                    // each a range that ends where the next one begins. For
                                    // example, a 5-long entry before s=-3 gets -8 to -3.
                                    // Afterwards cur is reset to e, so later elements continue
                                    // from this one's end.
                                    DatiGeneratrice localGen = _ProfiloGeneratrice[backward];
                                    localGen.EndingCurvAbsc = cur;
                                    localGen.StartingCurvAbsc = cur - localGen.Length;
                                    _ProfiloGeneratrice[backward] = localGen;
                                    cur = localGen.StartingCurvAbsc;
                                }
                                // Ripristino
                                cur = e;
                            }
                            else
                            {
                                // Before the reference is found, the range is a placeholder of
                                // zeros that the backward walk replaces later.
                                s = 0;
                                e = 0;
                                cur = 0;
                            }
                        }
                        else
                        {
                            // Una volta trovato il punto devo riposizionare cur e quindi lo ripristino
                            s = cur;
                            // After the reference, each line continues the abscissa from the
                            // previous element's end.
                            e = s + elemLin.Length;
                        }

                        // Tool angle for a line. Since X increases, it lies strictly between -π/2
                        // and π/2: a direction of (1,1) gives -π/4 and a horizontal line gives 0.
                        // Start and final angle are the same.
                        double angoloSegmento = -Math.Atan2(v.Y, v.X);
                        _ProfiloGeneratrice.Add(new DatiGeneratrice(elemLin, angoloSegmento, angoloSegmento, s, e));
                        cur = e;

                        break;

                    case ElemType.Arc:
                        // An arc is accepted only in two cases: both ends lie on or above the
                        // centre and it runs clockwise, or both lie on or below the centre and it
                        // runs counterclockwise. On those halves the turn moves X from left to
                        // right. Any other arc returns GenNotMonotone.
                        Arc3D elemArc = new Arc3D((Arc3D)generic_element);
                        // Sembra che il programma non funzioni con archi concavi ma questi possono
                        // essere separati in due rotazionali (prima e dopo il punto estremo y)
                        if ((elemArc.StartPoint.Y >= elemArc.CenterPoint.Y &&
                            elemArc.EndPoint.Y >= elemArc.CenterPoint.Y &&
                            elemArc.Ccw == false) ||
                            (elemArc.StartPoint.Y <= elemArc.CenterPoint.Y &&
                            elemArc.EndPoint.Y <= elemArc.CenterPoint.Y &&
                            elemArc.Ccw))
                        {
                            // Problemi su % di rotazione in caso di angoli piani
                            // perchè si crea l'intervallo (0,360)
                            double startAngle = elemArc.StartAngle;
                            // Angles above π or below -π are shifted by π before mapping.
                            startAngle = startAngle > Math.PI ? startAngle - Math.PI : startAngle;
                            startAngle = startAngle < -Math.PI ? startAngle + Math.PI : startAngle;
                            // An angle within 0.001 of π is negated for counterclockwise arcs. The
                            // following step then maps the angle to a tool angle: π/2 gives 0,
                            // -π/2 gives 0, π on a clockwise arc gives -π/2, -π on a
                            // counterclockwise arc gives π/2, and 0 gives -π/2.
                            if (Math.Abs(startAngle) >= Math.PI / 2 && Math.Abs(startAngle - Math.PI) < 0.001)
                                startAngle = elemArc.Ccw ? -startAngle : startAngle;

                            // Sempre in -180<angle<+180 old bug -> 
                            // angle < 0 restituiva (-270 - (-180)) = -90
                            startAngle = -startAngle + Math.PI / 2 * ((startAngle > 0.001) ? 1 : -1);

                            // The final angle gets the same shifts. An angle within 0.001 of zero
                            // is mapped by direction instead: π/2 when clockwise, -π/2 when
                            // counterclockwise.
                            double finalAngle = elemArc.FinalAngle;
                            finalAngle = finalAngle > Math.PI ? finalAngle - Math.PI : finalAngle;
                            finalAngle = finalAngle < -Math.PI ? finalAngle + Math.PI : finalAngle;
                            // The other branches use the same mapping as the start angle: π/4
                            // stays π/4 and 3π/4 becomes -π/4.
                            if (Math.Abs(finalAngle) >= Math.PI / 2)
                                finalAngle = -finalAngle + Math.PI / 2 * ((finalAngle > 0.001) ? 1 : -1);
                            else if (Math.Abs(finalAngle) < 0.001)
                                finalAngle = elemArc.Ccw ? -Math.PI / 2 : Math.PI / 2;
                            else
                                finalAngle = -finalAngle + Math.PI / 2 * ((finalAngle > 0.001) ? 1 : -1);

                            // Same reference search as for lines.
                            if (trovato == false)
                            {
                                if (_Riferimento < elemArc.StartPoint.X)
                                    return ErrorsGeneratrice.GenReferencePointOut;

                                if (_Riferimento <= elemArc.EndPoint.X)
                                {
                                    pntGeneratrice = i;
                                    trovato = true;

                                    // Y on this arc at the reference X, taking the lower or upper
                                    // root of the circle according to the direction.
                                    double y = CalcolaYArcoDatoX(elemArc, _Riferimento);

                                    // Partial arc from the arc's start to the reference point,
                                    // used only for its final angle.
                                    Arc angle = new Arc(new Point2D(elemArc.StartPoint.X, elemArc.StartPoint.Y),
                                        new Point2D(_Riferimento, y),
                                        elemArc.CenterPoint, elemArc.Ccw);

                                    // Wrapped like the start angle, including the counterclockwise
                                    // negation near π.
                                    double fa = angle.FinalAngle;
                                    fa = fa > Math.PI ? fa - Math.PI : fa;
                                    fa = fa < -Math.PI ? fa + Math.PI : fa;
                                    if (Math.Abs(fa) >= Math.PI / 2 && Math.Abs(fa - Math.PI) < 0.001)
                                        fa = elemArc.Ccw ? -fa : fa;

                                    // In degrees, non-negative angles become 90 - fa and negative
                                    // ones -90 - fa. For example, 45 stays 45 and -30 becomes -60.
                                    fa = Angle.RadianToDegrees(fa);
                                    if (Math.Abs(fa) >= 90.0)
                                        if (fa > 0)
                                            fa = -fa + 90.0;
                                        else
                                            fa = -fa - 90.0;
                                    else if (fa >= 0)
                                        fa = 90.0 - fa;
                                    else
                                        fa = -90.0 - fa;

                                    // Arc lengths from the arc's start to the reference and from
                                    // the reference to the end, signed around zero. With radius
                                    // 10, start angle 0, reference at π/4 and final angle π/2, s
                                    // is about -7.85 and e about 7.85.
                                    s = -Math.Abs((Angle.DegreesToRadian(fa) - startAngle) * elemArc.Radius);
                                    e = Math.Abs((finalAngle - Angle.DegreesToRadian(fa)) * elemArc.Radius);

                                    cur = s;

                                    // Se 'trovato' corretto dovrebbe eseguire un ciclo in meno del caso precedente
                                    for (int backward = i - 1; backward > -1; backward--)
                                    {
                                        // Back-fills the earlier entries exactly as in the line
                                        // case, then cur is reset to e.
                                        DatiGeneratrice localGen = _ProfiloGeneratrice[backward];
                                        localGen.EndingCurvAbsc = cur;
                                        localGen.StartingCurvAbsc = cur - localGen.Length;
                                        _ProfiloGeneratrice[backward] = localGen;
                                        cur = localGen.StartingCurvAbsc;
                                    }
                                    // Ripristino
                                    cur = e;
                                }
                                else
                                {
                                    s = 0;
                                    e = 0;
                                    cur = 0;
                                }
                            }
                            else
                            {
                                // After the reference, the arc continues from the previous
                                // element's end using its full length.
                                s = cur;
                                e = s + elemArc.Length;
                            }

                            _ProfiloGeneratrice.Add(new DatiGeneratrice(elemArc, startAngle, finalAngle, s, e));
                            cur = e;
                        }
                        else
                        {
                            return ErrorsGeneratrice.GenNotMonotone;
                        }

                        break;
                }
            }
            // Succeeds only if some element contained the reference. An empty profile, or a
            // reference beyond every element's end, returns GenReferencePointOut.
            if ((trovato) && (pntGeneratrice >= 0))
            {
                _GeneratriceCreata = true;
                return ErrorsGeneratrice.RetOk;
            }
            else
                return ErrorsGeneratrice.GenReferencePointOut;
        }
        /// <summary>
        /// Get a cutter position along a generatrix
        /// </summary>
        /// <param name="pS">Curvilinear abscissa</param>
        /// <param name="pProfond">Depth from reference point</param>
        /// <param name="oriented">If cutter is oriented or not</param>
        /// <param name="pDatiOut">Structure containing all data about calculated cutter</param>
        /// <param name="err">Returns an error occurred</param>
        /// <returns>True if cutter position calculated</returns>
        public bool GetPointOnGeneratrice(double pS, double pProfond, bool oriented, ref PointOnGen pDatiOut, ref ErrorsGeneratrice err)
        {
            // Requires a successful Create, which also guarantees at least one entry for the range
            // checks below.
            if (_GeneratriceCreata == false)
            {
                err = ErrorsGeneratrice.GenNotCreate;
                return false;
            }

            // Index of the first entry whose end abscissa reaches pS, or -1 when pS lies outside
            // the whole range.
            int pntPointOnGen = GetPointerOnGenByS(pS);

            if (pntPointOnGen < 0)
            {
                err = ErrorsGeneratrice.GenReferencePointOut;
                return false;
            }

            if (GetDatiPoint(pntPointOnGen, oriented, ref pDatiOut, pS, pProfond) == false)
            {
                err = ErrorsGeneratrice.GenBadCalculation;
                return false;
            }

            // err is written only on failure; on success it keeps whatever value the caller passed
            // in.
            return true;
        }

        /// <summary>
        /// Same flow as GetPointOnGeneratrice but located by X coordinate. An X outside the profile
        /// gives GenExternalPoint rather than GenReferencePointOut.
        /// </summary>
        public bool GetPointOnGeneratriceByQuote(double pQuote, double pProfond, bool oriented,
            ref PointOnGen pDatiOut, ref ErrorsGeneratrice err)
        {
            if (_GeneratriceCreata == false)
            {
                err = ErrorsGeneratrice.GenNotCreate;
                return false;
            }

            int pntPointOnGen = GetPointerOnGenByQuote(pQuote);

            if (pntPointOnGen < 0)
            {
                err = ErrorsGeneratrice.GenExternalPoint;
                return false;
            }

            if (GetDatiPointByQuote(pntPointOnGen, oriented, ref pDatiOut, pQuote, pProfond) == false)
            {
                err = ErrorsGeneratrice.GenBadCalculation;
                return false;
            }

            return true;
        }

        private bool GetDatiPointByQuote(int pPntPointOnGen, bool oriented,
            ref PointOnGen pDatiPoint, double pQuote, double pProfond)
        {
            // Lines and arcs compute the point differently; both apply the depth along (sin B, cos
            // B).
            switch (((ElemInterface)_ProfiloGeneratrice[pPntPointOnGen].Element).GetElemType())
            {
                case ElemType.Linear:
                    Linear3D linear = (Linear3D)_ProfiloGeneratrice[pPntPointOnGen].Element;
                    Vector3D v = new Vector3D(new Point3D(linear.StartPoint.X, linear.StartPoint.Y, 0),
                        new Point3D(linear.EndPoint.X, linear.EndPoint.Y, 0));
                    // Without orientation B is 0, so the depth is added straight to Y.
                    pDatiPoint.B = oriented ? _ProfiloGeneratrice[pPntPointOnGen].StartAngle : 0;

                    // For a line rising at 45 degrees, B is -π/4, so a depth d moves the point by
                    // about (-0.707d, 0.707d), perpendicular to the line.
                    pDatiPoint.X = pQuote + pProfond * Math.Sin(pDatiPoint.B);
                    // Y on the line at X = pQuote, taken from its slope. v.X is positive because
                    // Create required increasing X.
                    pDatiPoint.Y = (v.Y / v.X) * (pQuote - linear.StartPoint.X) + linear.StartPoint.Y;
                    pDatiPoint.Y = pDatiPoint.Y + pProfond * Math.Cos(pDatiPoint.B);
                    break;
                case ElemType.Arc:
                    Arc3D circle = (Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element;
                    // reverse calculation
                    // calcola la y dato la quota sull'arco
                    double espYPrime = CalcolaYArcoDatoX(circle, pQuote);
                    // Arc from the start to the point at pQuote. Its length, compared with the
                    // length after its end is moved to the arc's end, places pQuote along the arc.
                    Arc angle = new Arc(new Point2D(circle.StartPoint.X, circle.StartPoint.Y),
                         new Point2D(pQuote, espYPrime),
                         new Point2D(circle.CenterPoint.X, circle.CenterPoint.Y), circle.Ccw);

                    double partialAngle, totalAngle;
                    partialAngle = angle.Length;
                    angle.FinalPoint = new Point2D(circle.EndPoint.X, circle.EndPoint.Y);
                    totalAngle = angle.Length;

                    // Adds a share of the angle span equal to the covered fraction of arc length.
                    // A partial length of 5 out of 20 adds a quarter of FinalAngle - StartAngle.
                    // If the partial length is 0 and the total is positive, the ratio is infinite
                    // and alfa is 0.
                    double alfa = (_ProfiloGeneratrice[pPntPointOnGen].FinalAngle -
                        _ProfiloGeneratrice[pPntPointOnGen].StartAngle) / (totalAngle/partialAngle);	

                    pDatiPoint.B = oriented ? _ProfiloGeneratrice[pPntPointOnGen].StartAngle + alfa : 0;

                    // The depth is applied along (sin B, cos B) from the arc point, as for lines.
                    pDatiPoint.X = pQuote + pProfond * Math.Sin(pDatiPoint.B);
                    pDatiPoint.Y = espYPrime + pProfond * Math.Cos(pDatiPoint.B);

                    break;
            }
            return true;
        }

        private bool GetDatiPoint(int pPntPointOnGen, bool oriented, ref PointOnGen pDatiPoint, double pS, double pProfond)
        {
            Vector3D v = new Vector3D();
            double angle, dLength;
            switch (((ElemInterface)_ProfiloGeneratrice[pPntPointOnGen].Element).GetElemType())
            {
                case ElemType.Linear:
                    Linear3D linear = (Linear3D)_ProfiloGeneratrice[pPntPointOnGen].Element;
                    v = new Vector3D(new Point3D(linear.StartPoint.X, linear.StartPoint.Y, 0),
                        new Point3D(linear.EndPoint.X, linear.EndPoint.Y, 0));
                    v.Normalize();

                    // A line keeps a single angle, so B is the same anywhere on the segment.
                    pDatiPoint.B = oriented ? _ProfiloGeneratrice[pPntPointOnGen].StartAngle : 0;
                    // The distance along the unit direction is pS minus the entry's start
                    // abscissa. With start abscissa -3 and pS 2, the point lies 5 along the line
                    // before the depth offset.
                    pDatiPoint.X = (pS - _ProfiloGeneratrice[pPntPointOnGen].StartingCurvAbsc) * v.X;
                    pDatiPoint.Y = (pS - _ProfiloGeneratrice[pPntPointOnGen].StartingCurvAbsc) * v.Y;

                    pDatiPoint.X = linear.StartPoint.X + pDatiPoint.X + pProfond * Math.Sin(pDatiPoint.B);
                    pDatiPoint.Y = linear.StartPoint.Y + pDatiPoint.Y + pProfond * Math.Cos(pDatiPoint.B);
                    break;
                case ElemType.Arc:
                    // Tool angle interpolated linearly in abscissa between the entry's start and
                    // final angles; halfway along the range gives their mean.
                    angle = (_ProfiloGeneratrice[pPntPointOnGen].FinalAngle -
                        _ProfiloGeneratrice[pPntPointOnGen].StartAngle) *
                        (pS - _ProfiloGeneratrice[pPntPointOnGen].StartingCurvAbsc) /
                        (_ProfiloGeneratrice[pPntPointOnGen].EndingCurvAbsc -
                        _ProfiloGeneratrice[pPntPointOnGen].StartingCurvAbsc);
                    // Unlike the line case, B takes the interpolated angle even when oriented is
                    // false.
                    pDatiPoint.B = _ProfiloGeneratrice[pPntPointOnGen].StartAngle + angle;

                    // Signed distance from the centre: the radius, negated for counterclockwise
                    // arcs, plus the depth only when oriented.
                    if (((Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element).Ccw)
                        dLength = -((Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element).Radius + (oriented ? pProfond : 0);
                    else
                        dLength = ((Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element).Radius + (oriented ? pProfond : 0);

                    // With B=0, a clockwise arc gives the top of the circle (centre Y plus radius)
                    // and a counterclockwise arc gives the bottom. B=π/2 on a clockwise arc gives
                    // the rightmost point.
                    pDatiPoint.X = ((Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element).CenterPoint.X + dLength * Math.Sin(pDatiPoint.B);
                    pDatiPoint.Y = ((Arc3D)_ProfiloGeneratrice[pPntPointOnGen].Element).CenterPoint.Y + dLength * Math.Cos(pDatiPoint.B);
                    // When not oriented, the depth is added straight to Y instead.
                    pDatiPoint.Y = pDatiPoint.Y + (!oriented ? pProfond : 0);
                    break;
            }
            return true;
        }

        private int GetPointerOnGenByQuote(double pQuote)
        {
            // Rejects an X before the first element's start or after the last element's end. The
            // list is non-empty because queries run only after a successful Create.
            Point3D startPoint = GetStartPointOnGen(0);
            Point3D endPoint = GetEndPointOnGen(_ProfiloGeneratrice.Count-1);
            if ((pQuote < startPoint.X) || (pQuote > endPoint.X))
                return -1;

            // Finds the first entry whose end X reaches pQuote, so a shared end point belongs to
            // the earlier entry. With ends at 5, 10 and 20, the value 10 goes to index 1 and 10.1
            // to index 2.
            for(int i=0; i < _ProfiloGeneratrice.Count; i++)
            {
                Point3D point = GetEndPointOnGen(i);
                if(pQuote <= point.X)
                    return i;
            }
            return -1;
        }

        private int GetPointerOnGenByS(double pS)
        {
            // Same search by abscissa, with the same tie rule at shared ends.
            if (pS < _ProfiloGeneratrice[0].StartingCurvAbsc ||
                    pS > _ProfiloGeneratrice[_ProfiloGeneratrice.Count-1].EndingCurvAbsc)
                return -1;

            for (int i = 0; i < _ProfiloGeneratrice.Count; i++)
            {
                if (pS <= _ProfiloGeneratrice[i].EndingCurvAbsc)
                    return i;
            }
            return -1;
        }

        private Point3D GetEndPointOnGen(int index)
        {
            switch (((ElemInterface)_ProfiloGeneratrice[index].Element).GetElemType())
            {
                case ElemType.Linear:
                    return ((Linear3D)_ProfiloGeneratrice[index].Element).EndPoint;
                case ElemType.Arc:
                    return ((Arc3D)_ProfiloGeneratrice[index].Element).EndPoint;
                default:
                    return new Point3D();
            }
        }

        private Point3D GetStartPointOnGen(int index)
        {
            switch (((ElemInterface)_ProfiloGeneratrice[index].Element).GetElemType())
            {
                case ElemType.Linear:
                    return ((Linear3D)_ProfiloGeneratrice[index].Element).StartPoint;
                case ElemType.Arc:
                    return ((Arc3D)_ProfiloGeneratrice[index].Element).StartPoint;
                default:
                    return new Point3D();
            }
        }

        /// <summary>
        /// Solves (x - cx)² + (y - cy)² = r² for y with the quadratic formula, where expr equals
        /// 2√(r² - (x - cx)²). Centre (0,0), radius 5 and x=3 give expr=8, val1=4 and val2=-4. An x
        /// farther than r from the centre gives NaN.
        /// </summary>
        private double CalcolaYArcoDatoX(Arc3D arc, double pX)
        {
            double expr = Math.Sqrt(4 * Math.Pow(arc.CenterPoint.Y, 2) -
                4 * (Math.Pow(pX, 2) - 2 * arc.CenterPoint.X * pX +
                Math.Pow(arc.CenterPoint.X, 2) + Math.Pow(arc.CenterPoint.Y, 2) - Math.Pow(arc.Radius, 2)));
            double val1 = (2 * arc.CenterPoint.Y + expr) / 2;
            double val2 = (2 * arc.CenterPoint.Y - expr) / 2;

            // Counterclockwise arcs take the lower root and clockwise arcs the upper one, matching
            // the halves Create accepts.
            return arc.Ccw ? val2 : val1;
        }

    }
}
