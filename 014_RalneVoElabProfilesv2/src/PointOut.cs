/*
 * Carries one output point: a Point3D plus A and B values, a speed Vel, a stop flag and an integer
 * Code. Each constructor fills a different subset and leaves the rest at zero or false. Equality
 * compares within tolerances, and the arithmetic operators combine only coordinates.
 */
using System;

using RalneVo.TpaMath;

namespace RalneVo.ElabProfiles.v2
{
    public class PointOut
    {
        /// <summary>
        /// Set here only by the copy constructor; the other constructors leave it 0, yet ==
        /// compares it exactly.
        /// </summary>
        public int Code;
        public Point3D PuntoXYZ;
        public double A;
        public double B;
        public double Vel;
        public bool bStop;

        public PointOut(Point3D puntoXYZ, double A, double B, double Vel)
        {
            this.PuntoXYZ = new Point3D(puntoXYZ);
            this.A = A;
            this.B = B;
            this.Vel = Vel;
        }

        public PointOut(Point3D puntoXYZ, double A, double B, double Vel, bool bStop)
        {
            this.PuntoXYZ = new Point3D(puntoXYZ);
            this.A = A;
            this.B = B;
            this.Vel = Vel;
            this.bStop = bStop;
        }

        // Copy constructor
        public PointOut(PointOut copyFrom)
        {
            this.PuntoXYZ = new Point3D(copyFrom.PuntoXYZ);
            this.A = copyFrom.A;
            this.B = copyFrom.B;
            this.Vel = copyFrom.Vel;
            this.bStop = copyFrom.bStop;
            this.Code = copyFrom.Code;
        }

        // Constructors for different types of parameters
        public PointOut(double[] values)
        {
            // Needs at least three values, read as X, Y and Z. Extra values are ignored; fewer
            // throw IndexOutOfRangeException.
            this.PuntoXYZ = new Point3D(values[0], values[1], values[2]);
            this.A = this.B = this.Vel = 0.0;
            this.bStop = false;
        }

        public PointOut(Point2D p)
        {
            this.PuntoXYZ = new Point3D(p.X, p.Y, 0.0);
            this.A = this.B = this.Vel = 0.0;
            this.bStop = false;
        }

        public PointOut(Point3D p)
        {
            // Assigns p itself, whereas the other constructors build a new Point3D from their
            // input.
            this.PuntoXYZ = p;
            this.A = this.B = this.Vel = 0.0;
            this.bStop = false;
        }

        public PointOut(double x, double y, double z)
        {
            this.PuntoXYZ = new Point3D(x, y, z);
            this.A = this.B = this.Vel = 0.0;
            this.bStop = false;
        }

        public PointOut(double x, double y, double z, double vel)
        {
            this.PuntoXYZ = new Point3D(x, y, z);
            this.A = this.B = 0.0;
            this.Vel = vel;
            this.bStop = false;
        }

        public PointOut(double x, double y, double z, double vel, bool bStopPoint)
        {
            this.PuntoXYZ = new Point3D(x, y, z);
            this.A = this.B = 0.0;
            this.Vel = vel;
            this.bStop = bStopPoint;
        }

        //Operator overloading

        // Comparison operators

        // There is not IComparable because we don't have a sort order that
        // would include all possible dimensions (different precisions for A,B? precision for Vel?)

        public static bool operator ==(PointOut p1, PointOut p2)
        {
            // Covers the same instance and the case of two nulls; a single null then returns
            // false.
            if (ReferenceEquals(p1, p2)) return true;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null)) return false;
            // Positions must match within 0.0001 in distance, A and B within 0.001, and Code
            // exactly; Vel and bStop are ignored. Two points 0.00005 apart in X with equal A, B
            // and Code are equal.
            return Math.Abs(PointOut.DistanceFromPoint(p1, p2)) < 0.0001 &&
                Math.Abs(p1.A - p2.A) < 0.001 &&
                Math.Abs(p1.B - p2.B) < 0.001 &&
                p1.Code == p2.Code;
        }

        public static bool operator !=(PointOut p1, PointOut p2)
        {
            return !(p1 == p2);
        }

        // Addition and subtraction operators

        public static PointOut operator +(PointOut p1, PointOut p2)
        {
            // Only the coordinates are added; the result's A, B, Vel, bStop and Code come out zero
            // or false.
            return new PointOut(p1.PuntoXYZ.X + p2.PuntoXYZ.X, p1.PuntoXYZ.Y + p2.PuntoXYZ.Y, p1.PuntoXYZ.Z + p2.PuntoXYZ.Z);
        }

        public static PointOut operator -(PointOut p1, PointOut p2)
        {
            return new PointOut(p1.PuntoXYZ.X - p2.PuntoXYZ.X, p1.PuntoXYZ.Y - p2.PuntoXYZ.Y, p1.PuntoXYZ.Z - p2.PuntoXYZ.Z);
        }

        // Utility functions

        public static double DistanceFromPoint(PointOut p1, PointOut p2)
        {
            // Euclidean distance between the two positions; A, B and Vel play no part.
            return Math.Sqrt(Math.Pow(p1.PuntoXYZ.X - p2.PuntoXYZ.X, 2) +
                Math.Pow(p1.PuntoXYZ.Y - p2.PuntoXYZ.Y, 2) +
                Math.Pow(p1.PuntoXYZ.Z - p2.PuntoXYZ.Z, 2));
        }

        /// <summary>
        /// Returns the string representation of this point: its
        /// coordinates followed by A, B and Vel.
        /// </summary>
        public override string ToString()
        {
            // Numbers are formatted by the current culture through string concatenation.
            return PuntoXYZ.ToString() + ";A=" + A + ";B=" + B + ";Vel=" + Vel;
        }
    }
}
