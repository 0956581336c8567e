/*
 * Extends the arc element with a feed velocity and a stop flag, so the points it breaks into carry
 * those values. Each constructor passes the geometry to the base arc and stores only the velocity
 * and, when given, the stop flag, which otherwise stays false. Both point-generation overrides let
 * the base arc build the points first. They then stamp the velocity on every point and the stop
 * flag on the last one only. GetElemType reports TecnoArc, which is how a profile tells this
 * element apart from a plain arc when it casts stored items back.
 */
using System.Collections.Generic;

using RalneVo.PrinefenMath;

namespace RalneVo.ElabProfiles.v2
{
    public class Arc3DTecno : Arc3D
    {
        #region Members
        /// <summary>
        /// Feed velocity copied onto every generated point, set at construction or through
        /// Velocity.
        /// </summary>
        private double _vel;
        /// <summary>
        /// When true, the last generated point is flagged as a stop. A profile may set it after
        /// construction when the next element turns too sharply.
        /// </summary>
        private bool _bStopPoint;
        #endregion

        #region Properties
        public double Velocity { get { return _vel; } set { _vel = value; } }
        public bool IsStopPoint { get { return _bStopPoint; } set { _bStopPoint = value; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructors that take no bStop leave the stop flag false.
        /// </summary>
        public Arc3DTecno(Arc pArc, double zIni, double zFin, double vel)
            : base(pArc, zIni, zFin)
        {
            _vel = vel;
        }

        public Arc3DTecno(Arc pArc, double zIni, double zFin, double vel, bool bStop)
            : base(pArc, zIni, zFin)
        {
            _vel = vel;
            _bStopPoint = bStop;
        }

        public Arc3DTecno(double xi, double yi, double zi, double xf, double yf, double zf, double xc, double yc, bool ccw, double vel)
            : base(xi, yi, zi, xf, yf, zf, xc, yc, ccw)
        {
            _vel = vel;
        }

        public Arc3DTecno(double xi, double yi, double zi, double xf, double yf, double zf, double xc, double yc, bool ccw, double vel, bool bStop)
            : base(xi, yi, zi, xf, yf, zf, xc, yc, ccw)
        {
            _vel = vel;
            _bStopPoint = bStop;
        }


        public Arc3DTecno(Point3D startPoint,  Point3D finalPoint, Point2D centerPoint, bool ccw, double vel)
            : base(startPoint, finalPoint, centerPoint, ccw)
        {
            _vel = vel;
        }

        public Arc3DTecno(Point3D startPoint, Point3D finalPoint, Point2D centerPoint, bool ccw, double vel, bool bStop)
            : base(startPoint, finalPoint, centerPoint, ccw)
        {
            _vel = vel;
            _bStopPoint = bStop;
        }


        public Arc3DTecno(Point3D startPoint, Point3D p2, Point3D finalPoint, double vel)
            : base(startPoint, p2, finalPoint)
        {
            _vel = vel;
        }

        public Arc3DTecno(Point3D startPoint, Point3D p2, Point3D finalPoint, double vel, bool bStop)
            : base(startPoint, p2, finalPoint)
        {
            _vel = vel;
            _bStopPoint = bStop;
        }

        public Arc3DTecno(Arc3D copyFrom, double vel)
            : base(copyFrom)
        {
            _vel = vel;
        }

        /// <summary>
        /// Copies the geometry fields again after the base copy, then the velocity and stop flag. A
        /// copy made during point generation therefore keeps both values.
        /// </summary>
        public Arc3DTecno(Arc3DTecno copyFrom)
            : base(copyFrom)
        {
            this.StartPoint			= copyFrom.StartPoint;
			this.EndPoint           = copyFrom.EndPoint;
			this.CenterPoint        = copyFrom.CenterPoint;
			this.MinRadiusForNotIgnore = copyFrom.MinRadiusForNotIgnore;
			this.CordalError		= copyFrom.CordalError;
			this.dXYZ               = copyFrom.dXYZ;
			this.Ccw				= copyFrom.Ccw;
            _vel                    = copyFrom.Velocity;
            _bStopPoint             = copyFrom.IsStopPoint;
        }

        /// <summary>
        /// Geometry comes from the base parameterless constructor; only the velocity, and in the
        /// next overload the stop flag, are set.
        /// </summary>
        public Arc3DTecno(double vel)
        {
            _vel = vel;
        }

        public Arc3DTecno(double vel, bool bStop)
        {
            _vel = vel;
            _bStopPoint = bStop;
        }

        public Arc3DTecno()
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Clears bStop on every point before setting the last one, so only the arc's end can stop.
        /// For example, five points give stops false, false, false, false, then IsStopPoint. An
        /// empty list is returned unchanged.
        /// </summary>
        public override List<PointOut> CreateMicroLinByCordalError(bool withStartPoint)
        {
            List<PointOut> newArc = base.CreateMicroLinByCordalError(withStartPoint);
            foreach (PointOut p in newArc)
            {
                p.Vel = _vel;
                p.bStop = false;
            }

            if (newArc.Count > 0)
            {
                newArc[newArc.Count - 1].bStop = _bStopPoint;
            }
            return newArc;
        }

        /// <summary>
        /// Same stamping as the cordal-error version, applied to points spaced by length.
        /// </summary>
        public override List<PointOut> CreateMicroLinByLengthMicro(bool withStartPoint)
        {
            List<PointOut> newArc = base.CreateMicroLinByLengthMicro(withStartPoint);
            foreach (PointOut p in newArc)
            {
                p.Vel = _vel;
                p.bStop = false;
            }

            if (newArc.Count > 0)
            {
                newArc[newArc.Count - 1].bStop = _bStopPoint;
            }
            return newArc;
        }
        #endregion

        #region ElemInterface Members

        /// <summary>
        /// Profiles switch on this value to cast a stored item back to Arc3DTecno.
        /// </summary>
        public override ElemType GetElemType()
        {
            return ElemType.TecnoArc;
        }

        #endregion
    }
}
