using RalneVo.CadGeos.v2;
using Xunit;

namespace RoboPaint.Tests.Geometry
{
    public class CadGeosTests
    {
        private static CAD_RESOLTYPE Intersect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, out CAD_PNT2D p)
        {
            p = new CAD_PNT2D();
            return CadPnt.PntIntLinLin(new CAD_LINE2D(x1, y1, x2, y2), new CAD_LINE2D(x3, y3, x4, y4), 0.0001, ref p);
        }

        [Fact]
        public void PntIntLinLin_TellsCrossingTouchingOverlapAndMiss()
        {
            CAD_PNT2D p;
            Assert.Equal(CAD_RESOLTYPE.INT_END, Intersect(0, 0, 10, 10, 0, 10, 10, 0, out p));
            Assert.Equal(5, p.x, 9);
            Assert.Equal(5, p.y, 9);
            // an end of one segment on the other one
            Assert.Equal(CAD_RESOLTYPE.INT_END, Intersect(0, 5, 20, 5, 10, 0, 10, 5, out p));
            Assert.Equal(10, p.x, 9);
            // the lines cross beyond the end of the second segment
            Assert.Equal(CAD_RESOLTYPE.NO_INT, Intersect(0, 5, 20, 5, 10, 0, 10, 4, out p));
            // on one line: overlapping, meeting end to end, apart
            Assert.Equal(CAD_RESOLTYPE.INT_TOTAL, Intersect(0, 0, 10, 0, 5, 0, 15, 0, out p));
            Assert.Equal(CAD_RESOLTYPE.INT_END, Intersect(0, 0, 10, 0, 10, 0, 15, 0, out p));
            Assert.Equal(10, p.x, 9);
            Assert.Equal(CAD_RESOLTYPE.VALUEONLINE, Intersect(0, 0, 10, 0, 12, 0, 15, 0, out p));
            // parallel, apart
            Assert.Equal(CAD_RESOLTYPE.NO_INT, Intersect(0, 0, 10, 0, 0, 1, 10, 1, out p));
        }

        [Fact]
        public void PntInLin_MeasuresToTheSegmentNotTheLine()
        {
            CAD_LINE2D line = new CAD_LINE2D(0, 0, 10, 0);
            Assert.True(CadPnt.PntInLin(line, new CAD_PNT2D(4, 0.005), 0.01));
            Assert.False(CadPnt.PntInLin(line, new CAD_PNT2D(4, 0.02), 0.01));
            Assert.False(CadPnt.PntInLin(line, new CAD_PNT2D(10.5, 0), 0.01));
        }

        [Fact]
        public void ArcSense_DecidesWhichHalfOfTheCircleAndItsLength()
        {
            // from (0,0) to (20,0) about (10,0): counter-clockwise passes below, clockwise above
            CAD_ARC3D ccw = new CAD_ARC3D(new CAD_PNT3D(0, 0, 0), new CAD_PNT3D(20, 0, 0), new CAD_PNT3D(10, 0, 0), 1);
            CAD_ARC3D cw = new CAD_ARC3D(ccw.sp, ccw.ep, ccw.cp, (short)(1 - ccw.sr));
            Assert.True(CadPnt.PntOnArc(ccw, new CAD_PNT2D(10, -10)));
            Assert.False(CadPnt.PntOnArc(ccw, new CAD_PNT2D(10, 10)));
            Assert.True(CadPnt.PntOnArc(cw, new CAD_PNT2D(10, 10)));
            Assert.False(CadPnt.PntOnArc(cw, new CAD_PNT2D(10, 9)));

            // a quarter turn, counter-clockwise from (10,0) to (0,10) about the origin, or three quarters the other way
            CAD_ARC3D quarter = new CAD_ARC3D(new CAD_PNT3D(10, 0, 0), new CAD_PNT3D(0, 10, 0), new CAD_PNT3D(), 1);
            Assert.Equal(5 * System.Math.PI, CadGeo.GeoLengthArcPlane(quarter), 9);
            quarter.sr = 0;
            Assert.Equal(15 * System.Math.PI, CadGeo.GeoLengthArcPlane(quarter), 9);
        }
    }
}
