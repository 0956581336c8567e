using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.Camera;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.TrueShape
{
    [Collection("RalneVo.ini")]
    public class LaserTests : IDisposable
    {
        readonly CameraCell _cell = new CameraCell(laser: true);

        public void Dispose()
        {
            _cell.Dispose();
        }

        /// <summary>A block of ASx_D_Laser_Info: 100 reads of 8 Int32 beam words and the encoder position.</summary>
        static byte[] Frames(int first, int count, Func<int, int, bool> piece)
        {
            byte[] block = new byte[4000];
            using (BinaryWriter w = new BinaryWriter(new MemoryStream(block)))
                for (int read = first; read < first + 100; read++)
                {
                    for (int word = 0; word < 8; word++)
                    {
                        int bits = 0;
                        for (int bit = 0; bit < 32; bit++)
                            if (read < first + count && piece(read, word * 32 + bit))
                                bits |= 1 << bit;
                        w.Write(bits);
                    }
                    w.Write(1000.0 + read * 10);
                }
            return block;
        }

        /// <summary>
        /// Row 1 of the list (asked for first, as the controller does), a shape program with an outer edge (E1) and a surface (S10, step
        /// 50), read by the scanner: a piece 400 mm long (reads 10 to 49, 10 mm apart) and 200 mm
        /// high (beams 5 to 24), less a notch of 200 x 100 mm at its far upper corner.
        /// </summary>
        void Scan()
        {
            _cell.OpenList("Rect.XML", "1;1;0;0;0;0;0;0;0;40;1;15;0;0;1000;0", "2;10;0;0;0;50;0;0;0;0;1;15;0;0;1000;0");
            _cell.Controller.Command(IpcComm.GET_LIST_ROW, 1);
            _cell.Controller.ListBlock();
            _cell.Controller.Command(IpcComm.GET_AXIS_A_LIMITS, -180, 540);
            _cell.Controller.Command(IpcComm.GET_LASER_READ, 60);
            _cell.Controller.Put("ASx_D_Laser_Info", Frames(0, 60, (read, beam) => read >= 10 && read < 50 && beam >= 5 && beam < 25 && !(read >= 30 && beam >= 15)));
        }

        TrueShapeOptimizer Optimizer
        {
            get { return _cell.Host.Find<MainCtrl>("mainCtrl").TrueShapeOptimizer; }
        }

        [Fact]
        public void LaserFrames_BuildTheMatrix_AndTheCompileAnswersWithTheEdgeAndSurfaceWorks()
        {
            Scan();
            Assert.True(Ui.Pump(() => Optimizer.PixelProfiles.Count == 1));
            PixelShapeProfile profile = Optimizer.PixelProfiles[0];
            Assert.InRange(profile.PieceLength, 400, 420);
            Assert.InRange(profile.PieceHeight, 200, 220);

            _cell.Controller.Command(IpcComm.GET_COMPILE, 1, 1);
            string answer = _cell.Controller.Answer();
            Assert.Equal((int)GplGenerationEnum.Ts_Optimizer_Compilation + " " + (Optimizer.ProgramPLC.Count + 99) / 100, answer);
            List<ProgramRecord> edge = Optimizer.ProgramPLC.Where(r => r.CodOp == 101).ToList();
            Assert.InRange(edge.Min(r => r.PX), -560, -500);
            Assert.InRange(edge.Max(r => r.PX), -100, -40);
            Assert.InRange(edge.Min(r => r.PY), 0, 50);
            Assert.InRange(edge.Max(r => r.PY), 250, 300);
            // the gun closes only where the path crosses itself, at the notch's inner corner
            Assert.InRange(edge.Count(r => r.Int2 == 1), 1, edge.Count / 10);
            List<ProgramRecord> lines = Optimizer.ProgramPLC.Where(r => r.CodOp == 10).ToList();
            Assert.Equal(new[] { 250.0, 200, 150, 100, 50 }, lines.Select(r => r.PY));
            Assert.InRange(lines[0].PX, -310, -290);    // the upper line ends at the notch
            // the reads logged as the scanner test routine reads them back: positions, then one line a beam
            Assert.Equal(1 + 256, File.ReadAllLines("TMP/laserReadLog.txt").Length);

            // the program has no back side: the back compiles to no works
            _cell.Controller.Command(IpcComm.GET_COMPILE, 1, 1, "back");
            Assert.Equal((int)GplGenerationEnum.Ts_Optimizer_Compilation + " 0", _cell.Controller.Answer());
            Assert.Empty(Optimizer.ProgramPLC);
        }

        [Fact]
        public void JigRemoval_OnTheConveyor_LeavesThePieceWithoutTheJigBar()
        {
            NonVolatileData.JigRemoval = NonVolatileData.ConveyorLoading = true;
            try
            {
                _cell.Controller.Command(IpcComm.GET_AXIS_A_LIMITS, -180, 540);
                _cell.Controller.Command(IpcComm.GET_LASER_READ, 60);
                // a piece of 400 x 200 mm (beams 30 to 49), and a jig bar of two beams under the whole read
                _cell.Controller.Put("ASx_D_Laser_Info", Frames(0, 60, (read, beam) => beam == 100 || beam == 101 ||
                    read >= 10 && read < 50 && beam >= 30 && beam < 50));
                Assert.True(Ui.Pump(() => Optimizer.PixelProfiles.Count > 0));
            }
            finally
            {
                NonVolatileData.JigRemoval = NonVolatileData.ConveyorLoading = false;
            }
            PixelShapeProfile profile = Optimizer.PixelProfiles.Single();
            Assert.InRange(profile.PieceHeight, 200, 220);
        }
    }
}
