using System;
using System.Collections;
using System.Collections.Generic;
using RalneVo.CadGeos.v2;
using RalneVo.ElabProfiles.v2;
using RalneVo.PrinefenMath;
using Xunit;

namespace RoboPaint.Tests.ElabProfiles
{
    public class ElabProfilesTests
    {
        private static Profile2D Polygon(params double[] xy)
        {
            Profile2D profile = new Profile2D(new CAD_PNT2D(xy[0], xy[1]));
            for (int i = 2; i < xy.Length; i += 2)
                profile.AddNewPoint(new CAD_PNT2D(xy[i], xy[i + 1]));
            profile.CloseProfile();
            return profile;
        }

        [Fact]
        public void Profile2D_AnswersRayCrossingsAndContainment()
        {
            Profile2D outer = Polygon(0, 0, 200, 0, 200, 100, 0, 100);
            Assert.Equal(4, outer.Profile.Count);

            double near = 0, far = 0;
            bool inside = false;
            Assert.True(outer.GetCrossingPointInX(-50, 30, 300, ref near, ref far, ref inside));
            Assert.Equal(50, near, 9);
            Assert.Equal(250, far, 9);
            Assert.False(inside);
            Assert.True(outer.GetCrossingPointInY(70, 40, 500, ref near, ref far, ref inside));
            Assert.Equal(60, near, 9);
            Assert.True(inside);
            Assert.False(outer.GetCrossingPointInX(-50, 130, 300, ref near, ref far, ref inside));

            Assert.True(outer.ContainsProfile(Polygon(10, 20, 30, 20, 30, 40, 10, 40)));
            Assert.False(outer.ContainsProfile(Polygon(150, 20, 250, 20, 250, 40, 150, 40)));
        }

        [Fact]
        public void Profile3D_MicroLinearisesLinesAndArcs()
        {
            Profile3D profile = new Profile3D();
            profile.StartPointOfProfile(new Point3D(0, 0, 0));
            Assert.True(profile.AddLinear(new Point3D(10, 0, 0)) >= 0);
            Assert.True(profile.AddArc(new Point3D(20, 10, 4), new Point2D(10, 10), true) >= 0);
            Assert.Equal(10 + Math.Sqrt(Math.Pow(5 * Math.PI, 2) + 16), profile.ProfLength, 9);

            List<PointOut> points = profile.GetMicroLin();
            Assert.Equal(0, points[0].PuntoXYZ.X, 9);
            for (int i = 1; i <= 10; i++)
                Assert.Equal(i, points[i].PuntoXYZ.X, 9);
            PointOut last = points[points.Count - 1];
            Assert.Equal(20, last.PuntoXYZ.X, 9);
            Assert.Equal(10, last.PuntoXYZ.Y, 9);
            Assert.Equal(4, last.PuntoXYZ.Z, 9);
            for (int i = 11; i < points.Count; i++)
            {
                double dx = points[i].PuntoXYZ.X - 10, dy = points[i].PuntoXYZ.Y - 10;
                Assert.Equal(10, Math.Sqrt(dx * dx + dy * dy), 9);
                // each chord stays within the default chord error of the arc
                double mx = (points[i].PuntoXYZ.X + points[i - 1].PuntoXYZ.X) / 2 - 10;
                double my = (points[i].PuntoXYZ.Y + points[i - 1].PuntoXYZ.Y) / 2 - 10;
                Assert.True(10 - Math.Sqrt(mx * mx + my * my) <= 0.0001 + 1e-12);
                Assert.True(points[i].PuntoXYZ.X > points[i - 1].PuntoXYZ.X);
            }
        }

        [Fact]
        public void Profile3D_WithSpeeds_MicroLinearisesEveryElement_AndStopsAtASharpCorner()
        {
            Profile3D profile = new Profile3D();
            profile.StartPointOfProfile(new Point3D(0, 0, 0));
            Assert.True(profile.AddLinear(new Point3D(10, 0, 0), 500) >= 0);
            // a right angle after the first element, then an arc that goes on tangentially
            Assert.True(profile.AddLinear(new Point3D(10, 10, 0), 800) >= 0);
            Assert.True(profile.AddArc(new Point3D(20, 20, 0), new Point2D(20, 10), false, 300) >= 0);

            List<PointOut> points = profile.GetMicroLin(1, 0.01);

            Assert.Equal(11 + 10 + 18, points.Count);
            Assert.Equal(10, points[10].PuntoXYZ.X, 9);
            Assert.Equal(0, points[10].PuntoXYZ.Y, 9);
            Assert.Equal(500, points[10].Vel);
            Assert.True(points[10].bStop);
            Assert.Equal(10, points[20].PuntoXYZ.Y, 9);
            Assert.Equal(800, points[20].Vel);
            Assert.False(points[20].bStop);
            PointOut last = points[points.Count - 1];
            Assert.Equal(20, last.PuntoXYZ.X, 9);
            Assert.Equal(20, last.PuntoXYZ.Y, 9);
            Assert.Equal(300, last.Vel);
        }

        [Fact]
        public void Profile3D_WrapsOntoAGeneratrix()
        {
            // generatrix: up at 53.13 degrees for 50 mm, then level for 50 mm
            Profile3D genProfile = new Profile3D();
            genProfile.StartPointOfProfile(new Point3D(0, 0, 0));
            genProfile.AddLinear(new Point3D(30, 40, 0));
            genProfile.AddLinear(new Point3D(80, 40, 0));
            Generatrice gen = new Generatrice();
            gen.Reference = 0;
            Assert.Equal(ErrorsGeneratrice.RetOk, gen.Create(genProfile));

            Profile3D profile = new Profile3D();
            profile.StartPointOfProfile(new Point3D(10, 5, 2));
            profile.AddLinear(new Point3D(70, 5, 2));
            List<PointOut> wrapped;
            EnPrinefenCodErrWrap err = 0;
            Assert.True(profile.WrapProfile(false, true, 0, gen, out wrapped, ref err));

            Assert.Equal(61, wrapped.Count);
            PointOut first = wrapped[0], last = wrapped[60];
            double b = -Math.Atan2(40, 30);
            Assert.Equal(6 + 2 * Math.Sin(b), first.PuntoXYZ.X, 9);
            Assert.Equal(8 + 2 * Math.Cos(b), first.PuntoXYZ.Z, 9);
            Assert.Equal(5, first.PuntoXYZ.Y, 9);
            Assert.Equal(b * 180 / Math.PI, first.B, 9);
            Assert.Equal(0, first.A);
            Assert.Equal(50, last.PuntoXYZ.X, 9);
            Assert.Equal(42, last.PuntoXYZ.Z, 9);
            Assert.Equal(0, last.B, 9);

            Assert.False(profile.WrapProfile(false, true, 0, new Generatrice(), out wrapped, ref err));
            Assert.Equal(EnPrinefenCodErrWrap.EnPrinefenWrapGenNotCreate, err);
        }

        [Fact]
        public void MarkersCalculation_GivesOffsetAndAngleFromMarkerPairs()
        {
            MarkersCalculation markers = Markers(10, new[] { new double[] { 0, 0 }, new double[] { 100, 0 }, new double[] { 100, 80 } });

            Assert.Equal(10.0.ToString("0.0000"), markers.ReceiveInfo("GET_ALFA_ANGLE"));
            Assert.Equal(5.0.ToString("0.0000"), markers.ReceiveInfo("GET_OFFSET_X"));
            Assert.Equal((-3.0).ToString("0.0000"), markers.ReceiveInfo("GET_OFFSET_Y"));
        }

        [Fact]
        public void MarkersCalculation_GivesASmallNegativeRotationAcrossTheXAxis()
        {
            // one pair of markers is programmed just above the x axis and found just below it
            MarkersCalculation markers = Markers(-2, new[] { new double[] { 0, 0 }, new double[] { 100, 1 }, new double[] { 100, 80 } });

            Assert.Equal((-2.0).ToString("0.0000"), markers.ReceiveInfo("GET_ALFA_ANGLE"));
            Assert.Equal(5.0.ToString("0.0000"), markers.ReceiveInfo("GET_OFFSET_X"));
            Assert.Equal((-3.0).ToString("0.0000"), markers.ReceiveInfo("GET_OFFSET_Y"));
        }

        // the markers found where the programmed ones are turned by the given degrees about the programmed origin (-100, -50), then moved by (5, -3)
        private static MarkersCalculation Markers(double degrees, double[][] programmed)
        {
            double alfa = degrees * Math.PI / 180;
            MarkersCalculation markers = new MarkersCalculation();
            markers.SendInfo("START_MARKER_LIST", "");
            foreach (double[] p in programmed)
            {
                double dx = p[0] + 100, dy = p[1] + 50;
                double xr = -100 + dx * Math.Cos(alfa) - dy * Math.Sin(alfa) + 5;
                double yr = -50 + dx * Math.Sin(alfa) + dy * Math.Cos(alfa) - 3;
                markers.SendInfo("ADD_MARKER", xr.ToString("R") + ";" + yr.ToString("R") + ";" + p[0] + ";" + p[1]);
            }
            markers.SendInfo("COMPILE", "");
            return markers;
        }

        private static SingleProfile Profile(object element)
        {
            SingleProfile profile = new SingleProfile();
            profile.ProfileElements.Add(element);
            return profile;
        }

        [Fact]
        public void PathOptimizer_ReordersProfilesFromTheStartCorner()
        {
            CAD_LINE3D a = new CAD_LINE3D(new CAD_PNT3D(10, 10, -1), new CAD_PNT3D(10, 110, -1));
            // half circle over the top from (400,110) to (300,110)
            CAD_ARC3D b = new CAD_ARC3D(new CAD_PNT3D(400, 110, -1), new CAD_PNT3D(300, 110, -1), new CAD_PNT3D(350, 110, -1), 1);
            CAD_LINE3D c = new CAD_LINE3D(new CAD_PNT3D(600, 500, -1), new CAD_PNT3D(700, 500, -1));

            PathOptimizer optimizer = new PathOptimizer();
            List<SingleProfile> ordered = optimizer.LinearPathOptimization(
                new List<SingleProfile> { Profile(c), Profile(b), Profile(a) }, Corner.LOWER_LEFT);

            Assert.Equal(3, ordered.Count);
            Assert.Equal(a, (CAD_LINE3D)ordered[0].ProfileElements[0]);
            // the arc is run from its nearer end, so its sense turns
            CAD_ARC3D arc = (CAD_ARC3D)ordered[1].ProfileElements[0];
            Assert.Equal(new CAD_PNT3D(300, 110, -1), arc.sp);
            Assert.Equal(new CAD_PNT3D(400, 110, -1), arc.ep);
            Assert.Equal(0, arc.sr);
            Assert.Equal(c, (CAD_LINE3D)ordered[2].ProfileElements[0]);
            Assert.True(optimizer.ExecutionTime < optimizer.OriginalExecutionTime);
        }
    }
}
