using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.RoboPaint;
using Xunit;

namespace RoboPaint.Tests.Ipc
{
    /// <summary>The controller's commands on Gpl_I_Cmd_For_Web, as the running main window carries them out.</summary>
    [Collection("RalneVo.ini")]
    public class CommandTests : IDisposable
    {
        readonly Controller _plc = new Controller();
        readonly DataGridView _list;

        public CommandTests()
        {
            _plc.OpenList();
            _list = _plc.Host.Find<DataGridView>("listTable");
        }

        public void Dispose()
        {
            _plc.Dispose();
        }

        /// <summary>Pressed cycle buttons / disabled ones / rows in execution (red).</summary>
        string State()
        {
            string[] buttons = { "btnStart", "btnHold", "btnEnd", "btnSetP" };
            return string.Join(" ", buttons.Where(b => _plc.Host.Find<ImageBtn>(b).IsPressed)) + " / "
                + string.Join(" ", buttons.Where(b => !_plc.Host.Find<ImageBtn>(b).Enabled)) + " / "
                + string.Join(" ", _list.Rows.Cast<DataGridViewRow>().Where(r => r.DefaultCellStyle.BackColor == Color.Red).Select(r => r.Index + 1));
        }

        [Fact]
        public void BoardStates_SetTheCycleButtons_TheEndsClearTheRowInExecution_AndNothingUnlocksTheList()
        {
            _plc.Command(IpcComm.GET_EXE_ROW, 1);
            _plc.Command(IpcComm.BOARD_START);
            Assert.Equal("btnStart / btnSetP / 1", State());
            _plc.Command(IpcComm.BOARD_HOLD);
            Assert.Equal("btnStart btnHold / btnSetP / 1", State());
            _plc.Command(IpcComm.BOARD_START);
            _plc.Command(IpcComm.BOARD_CHANGE);
            _plc.Command(999);                          // no such command
            Assert.Equal("btnStart / btnSetP / 1", State());
            _plc.Command(IpcComm.BOARD_END_100);
            Assert.Equal("btnStart btnEnd / btnSetP / ", State());
            _plc.Command(IpcComm.GET_EXE_ROW, 2);
            _plc.Command(IpcComm.BOARD_END);
            Assert.Equal("btnStart btnEnd / btnSetP / ", State());

            _plc.Command(IpcComm.GET_COMPILE, 1, 1);
            Assert.False(_list.Enabled);
            _plc.Command(IpcComm.GET_EXE_ROW, 2);
            _plc.Command(IpcComm.BOARD_NOTHING);
            Assert.Equal(" /  / ", State());
            Assert.True(_list.Enabled);
            Assert.True(_plc.Host.Find<MainCtrl>("mainCtrl").Controls.Find("btnCameraSystem", true)[0].Enabled);
            _plc.Command(IpcComm.BOARD_SETPOINT);
            Assert.Equal("btnSetP / btnStart / ", State());
        }

        [Fact]
        public void GetListRow_AnswersTheRowsCountsSizesFramesAndType_AndZerosForAMissingProgramOrRow()
        {
            _plc.Command(IpcComm.GET_LIST_ROW, 1);
            // repetitions, executed, front frames (25 lines, 20 a frame), back frames, W, H of the row; inner W, H, edges height of the program; type (window)
            Assert.Equal("3 1 2 0 800 600 700 500 30 1", _plc.ListBlock());
            _plc.Command(IpcComm.GET_LIST_ROW, 3);
            Assert.Equal("0 0 0 0 0 0 0 0 0 0", _plc.ListBlock());
            _plc.Command(IpcComm.GET_LIST_ROW, 4);
            Assert.Equal("0 0 0 0 0 0 0 0 0 0", _plc.ListBlock());
        }

        [Fact]
        public void GetMaskInfo_AnswersABitForEachProgramFound_AndTheCabinetFlag()
        {
            _plc.Command(IpcComm.GET_MASK_INFO, 2);
            Assert.Equal("5 1 0 0 0 0 0 0 0 0", _plc.ListBlock());
            _plc.Command(IpcComm.GET_MASK_INFO, 1);
            Assert.Equal("1 0 0 0 0 0 0 0 0 0", _plc.ListBlock());
        }

        static string Record(BinaryReader r)
        {
            // edge/surface, Z, A, B, step, right, left, offset, edge, repeat, guns, open, close, speed, delay
            return string.Join(" ", new object[] { r.ReadInt32(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble(),
                r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadInt32(), r.ReadInt32(),
                r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble() });
        }

        [Fact]
        public void GetProgFrame_SendsEachFrameOfTheLoadedProgramInTurn_TwentyLinesAFrame_TheLastFilledWithEmptyLines()
        {
            _plc.Command(IpcComm.GET_LIST_ROW, 1);
            _plc.ListBlock();

            foreach (int frame in new[] { 2, 1 })
            {
                var taken = _plc.TakeLater("Web_I_Laser_Pezzi");    // sent with wait = 1
                _plc.Command(IpcComm.GET_PROG_FRAME, 1, frame);
                BinaryReader r = taken.Result;
                Assert.Equal(20 * 108, r.BaseStream.Length);
                string[] records = Enumerable.Range(0, 20).Select(i => Record(r)).ToArray();
                int first = frame == 1 ? 1 : 21;
                Assert.Equal((1 + (first - 1) % 12) + " " + (100 + first) + " 10 0 50 5 6 7 8 1 3 1 2 200 0", records[0]);
                Assert.Equal(frame == 1 ? "8 120" : "0 0", string.Join(" ", records[19].Split(' ').Take(2)));
                Assert.Equal(frame == 1 ? 20 : 5, records.Count(s => !s.StartsWith("0 ")));
            }
        }

        [Fact]
        public void GetCompile_AnswersThePiecesFramesAndSizes_AndLocksTheList()
        {
            _plc.Command(IpcComm.GET_COMPILE, 2, 3);
            Assert.Equal("0 0 2 0 320 420 0 0 0 0", _plc.ListBlock());
            Assert.False(_list.Enabled);
            Assert.False(_plc.Host.Find<MainCtrl>("mainCtrl").Controls.Find("btnAddLine", true)[0].Enabled);
            _plc.Command(IpcComm.GET_COMPILE, 1, 1);
            Assert.Equal("0 0 2 0 800 600 0 0 0 0", _plc.ListBlock());
        }

        [Fact]
        public void GetExeRow_GetExe_GetScanDim_MarkTheRowInExecution_ItsExecutedCount_AndItsScannedSize()
        {
            _plc.Command(IpcComm.GET_EXE_ROW, 2);
            _plc.Command(IpcComm.GET_EXE_ROW, 1);
            _plc.Command(IpcComm.GET_EXE, 1, 2);
            _plc.Command(IpcComm.GET_SCAN_DIM, 612.5, 810.25);      // height, width

            Assert.Equal(new[] { Color.Red, Color.White, Color.White }, _list.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor));
            Assert.Equal(2, _list[5, 0].Value);
            Assert.Equal("W 810.25 mm", _list[3, 0].Value);
            Assert.Equal("H 612.5 mm", _list[4, 0].Value);
        }

        [Fact]
        public void GetAxisALimits_AndGetLaserRead_SetTheTrueShapeOptimizersLimitsAndBeams()
        {
            _plc.Command(IpcComm.GET_AXIS_A_LIMITS, 30, -40.5);
            _plc.Command(IpcComm.GET_LASER_READ, 160);

            Assert.Equal(240, TrueShapeOptimizer.AxisA_MachinePosLim);
            Assert.Equal(310.5, TrueShapeOptimizer.AxisA_MachineNegLim);
            TrueShapeOptimizer optimizer = _plc.Host.Find<MainCtrl>("mainCtrl").TrueShapeOptimizer;
            Assert.Equal(160, MainFormHost.Field<LaserMatrixUnsafe>(optimizer, "_laserMatrix").ColumnsCount);
        }
    }
}
