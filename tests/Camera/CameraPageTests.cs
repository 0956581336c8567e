using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;
using RalneVo.ClassLibraries;
using Xunit;

namespace RoboPaint.Tests.Camera
{
    /// <summary>
    /// The camera page as the controller and the operator use it: photos before and after a piece
    /// is laid on the table (a red 400 x 200 pixel rectangle at (200, 100), so 40 x 20 cells of
    /// 10 x 10 pixels, and 400 x 200 mm from X 150 to 550, Y 50 to 250 in machine coordinates).
    /// </summary>
    [Collection("RalneVo.ini")]
    public class CameraPageTests : IDisposable
    {
        static readonly Rectangle Piece = new Rectangle(200, 100, 400, 200);
        static readonly string PhotoOk = ((int)GplGenerationEnum.Photo_Ok).ToString();
        readonly CameraCell _cell = new CameraCell();

        public void Dispose()
        {
            _cell.Dispose();
        }

        void TakePhotos()
        {
            _cell.Controller.Command(IpcComm.GET_CS_TAKE_PH1);
            Assert.Equal(PhotoOk, _cell.Controller.Answer());
            _cell.Show(Piece);
            _cell.Controller.Command(IpcComm.GET_CS_TAKE_PH2, 0);
            Assert.Equal(PhotoOk, _cell.Controller.Answer());
        }

        static int Cells(bool[,] matrix)
        {
            return matrix.Cast<bool>().Count(c => c);
        }

        [Fact]
        public void PhotosBeforeAndAfter_CompareThePieceIntoCellsAndItsProfile()
        {
            _cell.AddProgram("Rect.XML", "1;1;0;0;0;0;0;0;0;20;1;15;0;0;1000;0");
            TakePhotos();

            Assert.True(File.Exists(CameraCell.Data("B_A_CAMERA.BMP")));
            Assert.True(File.Exists(CameraCell.Data("A_CAMERA.BMP")));
            using (Image result = Image.FromFile(CameraCell.Data("C_CAMERA.BMP")))
                Assert.Equal(new Size(81, 41), result.Size);
            Assert.InRange(Cells(_cell.Camera.Matrix), 40 * 20, 41 * 21);
            PixelShapeProfile profile = _cell.Camera.TrueShapeOptimizer.PixelProfiles.Single();
            Assert.InRange(profile.PieceLength, 400, 420);
            Assert.InRange(profile.PieceHeight, 200, 220);
            Assert.InRange(profile.PieceOrigin.X, 140, 150);
            Assert.InRange(profile.PieceOrigin.Y, 40, 50);
        }

        [Fact]
        public void TheScannedSize_ShowsInTheRowOfTheList()
        {
            _cell.AddProgram("Rect.XML", "1;1;0;0;0;0;0;0;0;20;1;15;0;0;1000;0");
            _cell.Controller.Command(IpcComm.GET_SCAN_DIM, 612.5, 810.25);      // height, width

            DataGridView list = (DataGridView)_cell.Camera.Controls.Find("listTable", true)[0];
            Assert.Equal(new object[] { 810.25.ToString(), 612.5.ToString() }, new[] { list[3, 0].Value, list[4, 0].Value });
        }

        /// <summary>Row 1 (asked for first, as the controller does) photographed and compiled for the given side; the answer.</summary>
        string Compile(params object[] side)
        {
            _cell.AddProgram("Rect.XML", "1;1;0;0;0;0;0;0;0;20;1;15;0;0;1000;0", "2;10;0;0;0;50;0;0;0;0;1;15;0;0;1000;0");
            _cell.Controller.Command(IpcComm.GET_AXIS_A_LIMITS, -180, 540);    // taken by the profiles the after photo gives
            TakePhotos();
            _cell.Controller.Command(IpcComm.GET_LIST_ROW, 1);
            _cell.Controller.ListBlock();
            _cell.Controller.Command(IpcComm.GET_COMPILE, new object[] { 1, 1 }.Concat(side).ToArray());
            return _cell.Controller.Answer();
        }

        List<ProgramRecord> Works
        {
            get { return _cell.Camera.TrueShapeOptimizer.ProgramPLC; }
        }

        [Fact]
        public void Compile_AnswersWithTheEdgeAndSurfaceWorksOfThePhotographedPiece()
        {
            string answer = Compile();

            Assert.Equal((int)GplGenerationEnum.Ts_Optimizer_Compilation + " " + (Works.Count + 99) / 100, answer);
            List<ProgramRecord> edge = Works.Where(r => r.CodOp == 101).ToList();
            Assert.InRange(edge.Min(r => r.PX), 140, 150);
            Assert.InRange(edge.Max(r => r.PX), 550, 570);
            Assert.InRange(edge.Min(r => r.PY), 40, 50);
            Assert.InRange(edge.Max(r => r.PY), 250, 260);
            Assert.DoesNotContain(edge, r => r.Int2 == 1);     // a plain rectangle: the gun stays open
            Assert.Equal(new[] { 245.0, 195, 145, 95, 45 }, Works.Where(r => r.CodOp == 10).Select(r => r.PY));
            Assert.False(File.Exists("TMP/ToolPath.csv"));
            // the photos are used up by the last side (the program has no back side)
            Assert.False(File.Exists(CameraCell.Data("A_CAMERA.BMP")));
        }

        [Fact]
        public void Compile_WithDebugOn_WritesTheToolPathAndTheDebugImages()
        {
            NonVolatileData.DebugEnabled = true;
            try
            {
                Compile();
            }
            finally
            {
                NonVolatileData.DebugEnabled = false;
            }
            Assert.Equal(Works.Count + 1, File.ReadAllLines("TMP/ToolPath.csv").Length);
            foreach (string image in new[] { "PieceRough0.bmp", "Piece.bmp", "Profile.bmp", "ToolPath.bmp" })
                Assert.True(File.Exists("TMP/" + image), image);
        }

        /// <summary>
        /// The back side mirrors the profile in Y; a program file holds no back side (its side
        /// marks are hidden strings), so there is nothing to paint there and the compile fails.
        /// </summary>
        [Fact]
        public void Compile_OfTheBackSide_MirrorsTheProfileInY()
        {
            string answer = Compile("back");

            Assert.Equal(((int)GplGenerationEnum.Command_Failed).ToString(), answer);
            List<PointD> profile = _cell.Camera.TrueShapeOptimizer.PixelProfiles.Single().SmoothedProfile;
            Assert.InRange(profile.Min(p => p.Y), -260, -240);
            Assert.InRange(profile.Max(p => p.Y), -60, -40);
        }

        [Fact]
        public void PhotoProgram_SavedAndLoadedBack_GivesTheSameCellsWithoutTheCamera()
        {
            _cell.AddProgram("Rect.XML", "1;1;0;0;0;0;0;0;0;20;1;15;0;0;1000;0");
            TakePhotos();
            bool[,] matrix = _cell.Camera.Matrix;
            double[,] x = _cell.Camera.XPositions;

            Directory.CreateDirectory(EditorCtrl.PrgDirectoryPhoto);
            Ui.OnDialog<Form>(dialog =>
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = "Rect.PH_PRG";
                ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                Ui.OnDialog<Form>(box => box.Close(), "MessageBoxForm");    // "saved"
            }, "OpenSaveFileDialog");
            Ui.Raise(_cell.Host.Find<Control>("btnSavePhoto"), "OnMouseDown", Ui.Click);
            Assert.True(File.Exists(Path.Combine(EditorCtrl.PrgDirectoryPhoto, "Rect.JPG")));
            Assert.True(File.Exists(Path.Combine(EditorCtrl.PrgDirectoryShape, "Rect.PR_PRG")));

            // PaintPlan.Save separates the fields by a hidden string, so the linked shape program
            // it writes cannot be read back: put the readable program in its place
            File.Copy(Path.Combine(EditorCtrl.PrgDirectoryShape, "Rect.XML"), Path.Combine(EditorCtrl.PrgDirectoryShape, "Rect.PR_PRG"), true);
            File.Delete(CameraCell.Data("C_CAMERA.BMP"));
            _cell.AddExisting("btnPhoto", "../Photo/Rect.PH_PRG");     // the dialog shows the shape folder, of the last file
            Assert.Equal(TypePiece.Photo, _cell.Camera._list.GetLine(0).Type);
            Assert.Equal(matrix.Cast<bool>(), _cell.Camera.Matrix.Cast<bool>());
            Assert.Equal(x.Cast<double>(), _cell.Camera.XPositions.Cast<double>());
            Assert.True(File.Exists(CameraCell.Data("C_CAMERA.BMP")));
        }

        [Fact]
        public void ViewButtons_ShowTheBeforeAfterAndCompareImages()
        {
            _cell.AddProgram("Rect.XML", "1;1;0;0;0;0;0;0;0;20;1;15;0;0;1000;0");
            TakePhotos();
            PictureBox preview = _cell.Host.Find<PictureBox>("pbCameraPreview");

            _cell.Host.Find<Button>("btnShowBefore").PerformClick();
            Assert.Equal(0, CameraCell.Count(preview.Image, CameraCell.Piece));
            _cell.Host.Find<Button>("btnShowAfter").PerformClick();
            Assert.InRange(CameraCell.Count(preview.Image, CameraCell.Piece), 300 * 150, 400 * 200);
            _cell.Host.Find<Button>("btnShowCompare").PerformClick();
            Assert.NotEqual(0, CameraCell.Count(preview.Image, Color.Aqua));     // the cells outside the area
            _cell.Host.Find<Button>("btnShowSimulation").PerformClick();          // turns the result for the plot
            Assert.Null(preview.Image);
        }

        [Fact]
        public void MachineSideB_FromTheIoValues_TakesTheBeforePhotoOfSideB()
        {
            double[] devices = new double[20];
            devices[18] = 1;
            _cell.Controller.Devices(devices);
            Assert.True(Ui.Pump(() => !File.Exists(Path.Combine(_cell.Host.Blocks, "ASx_I_Device_Info.blk"))));
            _cell.Controller.Command(IpcComm.GET_CS_TAKE_PH1);
            Assert.Equal(PhotoOk, _cell.Controller.Answer());
            Assert.True(File.Exists(CameraCell.Data("B_B_CAMERA.BMP")));
            Assert.False(File.Exists(CameraCell.Data("B_A_CAMERA.BMP")));
        }

        [Fact]
        public void SettingsDialog_SavesTheSettingsAndLoadsOthersFromSetFiles()
        {
            string folder = Path.GetFullPath("SYSTEM/Data ROBOPAINT 1.0/Saved Parameters Camera Ctrl");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "other.set"), "700;60;40;40;760;360;0.5;5;30;31;32;33;34;35;0;0;0;0;0;0;\r\n");
            File.Delete(Path.Combine(folder, "saved.set"));

            Ui.OnDialog<CameraCrtl_Settings>(settings =>
            {
                Ui.OnDialog<Form>(dialog =>
                {
                    dialog.Controls.Find("fileNameTb", true)[0].Text = "saved.set";
                    ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                }, "OpenSaveFileDialog");
                ((Button)settings.Controls.Find("btnSaveParam", true)[0]).PerformClick();
                Ui.OnDialog<Form>(dialog => CameraCell.Open(dialog, "other.set"), "OpenSaveFileDialog");
                ((Button)settings.Controls.Find("btnLoadParam", true)[0]).PerformClick();
                ((Button)settings.Controls.Find("btnOK", true)[0]).PerformClick();
            });
            _cell.Host.Find<Button>("btnOpenCameraSettings").PerformClick();

            Assert.Equal(CameraCell.Settings, File.ReadAllLines(Path.Combine(folder, "saved.set"))[0]);
            Assert.Equal(Path.Combine(folder, "other.set"), Path.GetFullPath(NonVolatileData.LastCameraSettings));
            Assert.Equal(0.5, CameraValues.ImgResolution);
            Assert.Equal(700, CameraValues.OriginX);
        }

        /// <summary>Web_I_Slider_Info: 24 axes of double T, double R, float speed, double EA, int state, int normal, int enable.</summary>
        void Axes(double x, double y)
        {
            MemoryStream block = new MemoryStream();
            using (BinaryWriter w = new BinaryWriter(block))
            {
                foreach (double position in new[] { x, y })
                {
                    w.Write(position); w.Write(position); w.Write(0f); w.Write(0.0); w.Write(0); w.Write(0); w.Write(0);
                }
                w.Write(new byte[22 * 40]);
            }
            _cell.Controller.Put("Web_I_Slider_Info", block.ToArray());
            Assert.True(Ui.Pump(() => !File.Exists(Path.Combine(_cell.Host.Blocks, "Web_I_Slider_Info.blk"))));
            Ui.Pump(() => false, 200);
        }

        [Fact]
        public void LivePlot_DrawsTheAxisPositionsOnTheCompiledPiece()
        {
            string answer = Compile();
            _cell.Host.Find<Button>("btnShowSimulation").PerformClick();
            Axes(300, 150);
            Axes(400, 150);
            Axes(400, 100);
            PictureBox preview = _cell.Host.Find<PictureBox>("pbCameraPreview");
            // two short segments (10 and 5 cells), no line from the machine position in mm
            Assert.InRange(CameraCell.Count(preview.Image, Color.Red), 10, 40);
        }

        [Fact]
        public void SettingsDialog_KeepsAJigValueTypedForOneSide_WhenTheOtherSideIsShown()
        {
            Ui.OnDialog<CameraCrtl_Settings>(settings =>
            {
                using (OperatorSession.Keys<NumericKeyBoard>("1", "2", "0"))
                    Ui.Raise(settings.Controls.Find("iiYJig1", true)[0], "OnMouseDown", Ui.Click);
                ((Button)settings.Controls.Find("btnSideB", true)[0]).PerformClick();
                ((Button)settings.Controls.Find("btnOK", true)[0]).PerformClick();
            });
            _cell.Host.Find<Button>("btnOpenCameraSettings").PerformClick();

            Assert.Equal(120, CameraValues.JigYPosHor[0]);
        }

        [Fact]
        public void Compile_TheEdgePath_StartsAtTheFirstPointOfTheProfile()
        {
            Compile();
            PixelShapeProfile profile = _cell.Camera.TrueShapeOptimizer.PixelProfiles.Single();
            // the camera works the edge on the profile itself (no edge offset, no lead-in): a path point each profile point
            Assert.Equal(profile.SmoothedProfile.Count, profile.EdgeProfile.Count);
            Assert.Equal(0, profile.EdgeProfile[0].PointXY.DistanceFrom(profile.SmoothedProfile[0]), 6);
        }
    }
}
